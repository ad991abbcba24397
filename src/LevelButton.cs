/*
 * Represents one entry in the level list. It shows the star sprite for its score and enables
 * itself only for level 1 or when the previous entry in LevelsManager.ins.poziomy is passed. It
 * saves and loads its score and passed flag in PlayerPrefs under kluczPoziomu. UruchomPoziom
 * starts the level: it becomes GameController's active level, resets counters and lives, loads
 * both pictures (and the clip for video levels), and rebuilds five linked marker pairs on the two
 * images.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Video;

public class LevelButton : MonoBehaviour
{
    [Header("DANE PRZYCISKU")]
    public int punkty;
    public int poziom;
    public string kluczPoziomu;
    public bool poziomFilmowy;
    public bool aktywny;
    public bool zaliczony;
    public Texture obrazPoziomuGorny;
    public Texture obrazPoziomuDolny;
    public VideoClip filmPoziomu;

    [Header("ELEMENTY PANELU")]
    public Image gwiazdki;
    public TextMeshProUGUI nrPoziomu;
    public Button przycisk;
    public Image ikonkaPrzycisku;

    [Header("GRAFIKI")]
    [Header("gwiazdki")]
    public Sprite stars00;
    public Sprite stars05;
    public Sprite stars10;
    public Sprite stars15;
    public Sprite stars20;
    public Sprite stars25;
    public Sprite stars30;
    public Sprite stars35;
    public Sprite stars40;
    public Sprite stars45;
    public Sprite stars50;

    public RawImage obrazGorny;
    public RawImage obrazDolny;
    public Vector2[] wektoryOdpowiedzi = new Vector2[5];

    private void OnEnable()
    {
        // Runs each time the list is shown, so a level passed in the meantime unlocks the one
        // after it.
        WlaczGwiazdki(punkty);
        AktywujPoziom();
    }

    // Use this for initialization
    void Start()
    {
        // UruchomPoziom sets textures on these and parents markers to them; Start overwrites any
        // value set in the Inspector.
        obrazGorny = GameArchitecture.ins.panelGorny.GetComponentInChildren<RawImage>();
        obrazDolny = GameArchitecture.ins.panelDolny.GetComponentInChildren<RawImage>();
    }

    public bool AktywujPoziom()
    {
        bool poprzedniZaliczony = false;

        if (poziom > 1)
        {
            // poziomy is indexed from 0 and poziom counts from 1, so for level 3 the previous
            // level is poziomy[1].
            poprzedniZaliczony = LevelsManager.ins.poziomy[poziom-2].zaliczony;
        }

        if (poziom == 1 || poprzedniZaliczony)
        {
            przycisk.interactable = true;
            nrPoziomu.color = Color.white;
        }
        else
        {
            przycisk.interactable = false;
            nrPoziomu.color = new Color(0.2549f, 0.2549f, 0.2549f, 1);
        }

        return true;
    }

    public void WlaczGwiazdki(int ilosc)
    {
        // 0 hides the stars. Only multiples of 5 from 5 to 50 choose a sprite; any other nonzero
        // value keeps the previous sprite. The value is stored in punkty either way.
        if (ilosc == 0)
        {
            gwiazdki.gameObject.SetActive(false);
        }
        else gwiazdki.gameObject.SetActive(true);

        if (ilosc == 5) gwiazdki.sprite = stars05;
        if (ilosc == 10) gwiazdki.sprite = stars10;
        if (ilosc == 15) gwiazdki.sprite = stars15;
        if (ilosc == 20) gwiazdki.sprite = stars20;
        if (ilosc == 25) gwiazdki.sprite = stars25;
        if (ilosc == 30) gwiazdki.sprite = stars30;
        if (ilosc == 35) gwiazdki.sprite = stars35;
        if (ilosc == 40) gwiazdki.sprite = stars40;
        if (ilosc == 45) gwiazdki.sprite = stars45;
        if (ilosc == 50) gwiazdki.sprite = stars50;

        punkty = ilosc;
    }

    public void ZapiszPoziom()
    {
        PlayerPrefs.SetInt(kluczPoziomu + "pkt", punkty);
        // The flag is stored as 0 or 1; WczytajPoziom reads it back with Convert.ToBoolean, so any
        // nonzero value counts as passed.
        PlayerPrefs.SetInt(kluczPoziomu + "zal", System.Convert.ToInt16(zaliczony));
    }

    public void WczytajPoziom()
    {
        // With no saved flag, zaliczony keeps its current value. The score is restored only for a
        // passed level and is otherwise forced to 0.
        if (PlayerPrefs.HasKey(kluczPoziomu + "zal"))
        {
            zaliczony = System.Convert.ToBoolean(PlayerPrefs.GetInt(kluczPoziomu + "zal"));
        }

        if (zaliczony)
        {
            punkty = PlayerPrefs.GetInt(kluczPoziomu + "pkt");
        }
        else punkty = 0;

        AktywujPoziom();
        WlaczGwiazdki(punkty);
    }

    public void UruchomPoziom()
    {
        GameController.ins.aktywnyPoziom = this;

        // If this level's number is in GameController's list, RatingManager's wyswietlony flag is
        // cleared.
        for (int i = GameController.ins.poziomWyswOceny.Length, j = 0; j < i; j++)
        {
            int poziomWidoczny = GameController.ins.poziomWyswOceny[j];

            if (poziom == poziomWidoczny)
            {
                RatingManager.ins.wyswietlony = false;
            }
        }

        GameArchitecture.ins.panelGry.SetActive(true);
        GameController.ins.zmniejszeniaPunktow = 0;
        GameController.ins.wykorzystanychPodpowiedzi = 0;
        GameController.ins.podprawnychOdpowiedzi = 0;

        GameController.ins.iloscZyc = 5;

        if (poziomFilmowy)
        {
            Odtwarzacz.ins.odtwarzacz.clip = null;
            Odtwarzacz.ins.odtwarzacz.clip = filmPoziomu;
            StartCoroutine(Odtwarzacz.ins.PrzygotujFilm());
        }

        obrazDolny.color = new Color(1, 1, 1, 1);
        obrazDolny.texture = obrazPoziomuDolny;
        obrazGorny.texture = obrazPoziomuGorny;
        // Markers from an earlier run are removed before new ones are made. Destroy only takes
        // effect at the end of the frame.
        BtnOdpOk[] btnOdpOk = GameArchitecture.ins.panelGry.GetComponentsInChildren<BtnOdpOk>();
        if (btnOdpOk.Length > 0)
        {
            foreach (BtnOdpOk obj in btnOdpOk)
            {
                Destroy(obj.gameObject);
            }
        }

        ZoomManager.ins.ResetujSkale(true);

        // For each of the five answers, one prefab copy goes on each image at the same local
        // position. The two copies are linked through blizniak so a find on either marks both.
        for (int i = 0; i < 5; i++)
        {
            GameObject odpGorna = Instantiate(GameArchitecture.ins.odpOk);
            GameObject odpDolna = Instantiate(GameArchitecture.ins.odpOk);

            RectTransform odpGornaSkala = odpGorna.GetComponent<RectTransform>();
            RectTransform odpDolnaSkala = odpDolna.GetComponent<RectTransform>();
            odpGornaSkala.sizeDelta = GameController.ins.WymiarWskali(0.087f);
            odpDolnaSkala.sizeDelta = GameController.ins.WymiarWskali(0.087f);

            odpGorna.transform.SetParent(obrazGorny.transform);
            odpGorna.transform.localPosition = wektoryOdpowiedzi[i];
            odpDolna.transform.SetParent(obrazDolny.transform);
            odpDolna.transform.localPosition = wektoryOdpowiedzi[i];

            BtnOdpOk btnGorny = odpGorna.GetComponent<BtnOdpOk>();
            BtnOdpOk btnDolny = odpDolna.GetComponent<BtnOdpOk>();

            btnGorny.blizniak = btnDolny;
            btnDolny.blizniak = btnGorny;
        }

        GameController.ins.Zycie(1);
        GameController.ins.czasGry = 0;

        Button panelGornyButton = GameArchitecture.ins.panelGorny.GetComponent<Button>();
        Button panelDolnyButton = GameArchitecture.ins.panelDolny.GetComponent<Button>();
        panelGornyButton.interactable = true;
        panelDolnyButton.interactable = true;
    }
}
