/*
 * Plays the level's video in its own panel. When the clip reaches its end, it replaces the game
 * panel with the win panel and its level summary. PrzygotujFilm runs as a coroutine first: it
 * plays from frame 0 for one frame and pauses. Odtwarzaj then shows the panel, resumes playback,
 * starts dimming the lower panel image and subscribes FilmZakonczony, which unsubscribes itself.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;

public class Odtwarzacz : MonoBehaviour {

    [Header("ODTWARZACZ")]
    public VideoPlayer odtwarzacz;

    public static Odtwarzacz ins;

    bool zakoczonyFilm;
    RawImage obrazDolny;
    /// <summary>
    /// Grey level applied to the lower image, where 1 leaves it unchanged. Odtwarzaj resets it
    /// before each dimming run.
    /// </summary>
    float sciemniacz =1;

    private void Awake() { ins = this; }


    private void Start() { obrazDolny = GameArchitecture.ins.panelDolny.GetComponentInChildren<RawImage>(); }

    private void OnEnable() {  }
    private void Update() {  }
    private void OnDisable() {

        GameArchitecture.ins.panelFilmu.SetActive(false);
        // Disabling this component hides the video panel and releases the render texture.
        GameArchitecture.ins.rt.Release();

    }


    public void FilmZakonczony(VideoPlayer vp) {

        zakoczonyFilm = true;

        int punkty = GameController.ins.punkty;
        int procentZyc = GameController.ins.procentyZyc;
        int procentCzasu = GameController.ins.procentCzasu;
        int procentPodpowiedzi = GameController.ins.procentyPodpowiedzi;

        GameArchitecture.ins.panelGry.SetActive(false);
        GameArchitecture.ins.panelWygrana.SetActive(true);
        PanelWygrana.ins.PodsumujPoziom(punkty, procentZyc, procentCzasu, procentPodpowiedzi);

        // Because Odtwarzaj adds this handler on every start, removing it here keeps exactly one
        // subscription per playback.
        odtwarzacz.loopPointReached -= FilmZakonczony;
    }


    public IEnumerator PrzygotujFilm() {

        VideoClip filmPoziomu = GameController.ins.aktywnyPoziom.filmPoziomu;
        if (odtwarzacz.clip != filmPoziomu) { odtwarzacz.clip = filmPoziomu; }
        odtwarzacz.frame = 0;  odtwarzacz.Play(); yield return new WaitForEndOfFrame();
        odtwarzacz.Pause();
    }

    public void Odtwarzaj() { zakoczonyFilm = false;
        GameArchitecture.ins.panelFilmu.SetActive(true);
        odtwarzacz.Play();
        sciemniacz = 1;
        StartCoroutine(SciemnianieDolne());
        odtwarzacz.loopPointReached += FilmZakonczony;
    }

   
    private IEnumerator SciemnianieDolne() {

        // Steps down 0.05 every 0.1 s from 1, so it takes about 14 steps, roughly 1.4 s, to settle
        // near 0.3.
        while (sciemniacz  > 0.3f) {
            yield return new WaitForSeconds(0.1f);
            sciemniacz -= 0.05f;
            obrazDolny.color = new Color(sciemniacz, sciemniacz, sciemniacz, 1);
        }

    }
}
