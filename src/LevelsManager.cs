/*
 * Builds and drives the level-select screen. On Start it walks every LevelButton below this object
 * and gives each its number, key, icon, video or image assets and five answer vectors from
 * Levels.ins, in a repeating video, image, image order. Each frame it watches for a horizontal
 * swipe and moves the carousel animator one step. PokazPanel offers a separate route that toggles
 * LevelPanel children directly, and ObliczPunkty totals the points stored on the buttons.
 */
using UnityEngine;

public class LevelsManager : MonoBehaviour
{
    [Header("USTAWIANIA POZIOMÓW")]
    public LevelButton[] poziomy;
    public int liczbaPunktow = 0;

    public static LevelsManager ins;

    private Vector2 pozycjaDotkniecia0;
    /// <summary>
    /// Swipe detection in ZmienPanelSwype runs only while this is true.
    /// </summary>
    public bool moznaSwype = true;

    void Awake()
    {
        ins = this;
    }

    void Start()
    {
        InicjujPoziomy();
    }

    void Update()
    {
        ZmienPanelSwype();
    }

    /// <summary>
    /// kierunek 1 moves to the next panel, and any other value to the previous. This relies on
    /// nrPanelu numbering the panels 1..N in child order: with 5 panels and panel 5 active, 5 &lt;
    /// 5 fails and nothing changes, which keeps i + 1 inside the array.
    /// </summary>
    public void PokazPanel(int kierunek)
    {
        int aktywnyPanel = 0;

        GameObject panelPoziomow = GameArchitecture.ins.panelPoziomow;

        LevelPanel[] poziomyPaneli = panelPoziomow.GetComponentsInChildren<LevelPanel>(true);

        for (int i = 0; i < poziomyPaneli.Length; i++)
        {
            if (poziomyPaneli[i].aktywny)
            {
                aktywnyPanel = poziomyPaneli[i].nrPanelu;

                if (kierunek == 1)
                {
                    if (aktywnyPanel < poziomyPaneli.Length)
                    {
                        poziomyPaneli[i].aktywny = false;
                        poziomyPaneli[i].gameObject.SetActive(false);
                        poziomyPaneli[i + 1].gameObject.SetActive(true);
                        poziomyPaneli[i + 1].aktywny = true;
                    }
                }
                else
                {
                    if (aktywnyPanel > 1)
                    {
                        poziomyPaneli[i].aktywny = false;
                        poziomyPaneli[i].gameObject.SetActive(false);

                        poziomyPaneli[i - 1].gameObject.SetActive(true);
                        poziomyPaneli[i - 1].aktywny = true;
                    }
                }
                // Only the first active panel is handled; stopping here also keeps the newly
                // activated neighbour from being found and moved again in the same call.
                break;
            }
        }
    }

    public int ObliczPunkty()
    {
        // The true argument includes inactive buttons, so hidden levels still count.
        LevelButton[] przyciski = GetComponentsInChildren<LevelButton>(true);

        int punkty = 0;
        foreach (LevelButton poziom in przyciski)
        {
            punkty += poziom.punkty;
        }

        Debug.Log("Punkty: " + punkty);

        return punkty;
    }


    /// <summary>
    /// Assets come from two counters: liczInd indexes the video arrays and liObrazyInd the image
    /// arrays, each advancing only on its own kind of level. Levels.ins must hold enough entries
    /// for both, and wektoryOdp needs a row for every button.
    /// </summary>
    public bool InicjujPoziomy()
    {
        poziomy = GetComponentsInChildren<LevelButton>(true);

        bool[] filmy = new bool[100]; // musi być więcej niż liczba poziomów - bezpiecznie

        int liczInd = 0;
        int liObrazyInd = 0;
        Sprite ikona = null;
        Texture obrazGorny = null;
        Texture obrazDolny = null;
        UnityEngine.Video.VideoClip odtwarzanyFilm = null;

        for (int i = 0; i < poziomy.Length; i++)
        {
            if (i == 0)
            {
                filmy[0] = true; // pierwszy jest zawsze filmem
                odtwarzanyFilm = Levels.ins.filmy[i];
                obrazGorny = Levels.ins.obrazyFilmuGora[i];
                obrazDolny = Levels.ins.obrazyFilmuDol[i];
                liczInd = i;
                ikona = GameArchitecture.ins.ikonkaFilm;
            }
            else if (i == 1 || i == 2)
            {
                filmy[i] = false; // drugi i trzeci zwsze obrazki

                odtwarzanyFilm = null;
                obrazGorny = Levels.ins.obrazyGora[i - 1];
                obrazDolny = Levels.ins.obrazyDol[i - 1];
                liObrazyInd = i - 1;
                ikona = GameArchitecture.ins.ikonkaObraz;
            }
            else if (i < 90) // po 3im wyliculuj filmy
            {
                // Copying from i - 3 repeats the first three levels' pattern: level 4 is video, 5
                // and 6 are images, 7 is video, and so on. From index 90 on, the entry keeps its
                // default false, so those levels use images.
                filmy[i] = filmy[i - 3]; // filmy poziom 1 i 4 to filmy
            }

            // w zależnosci wyznacz ikonki
            if (filmy[i])
            {
                // Indices 0..2 set their assets above, so only later levels take the next video
                // here. Example: at i = 3 liczInd is 0, so video 1 and its frames are used and
                // liczInd becomes 1; at i = 6 video 2 follows.
                if (i > 2 && i < 90)
                {
                    int ind = liczInd + 1;
                    ikona = GameArchitecture.ins.ikonkaFilm;
                    obrazGorny = Levels.ins.obrazyFilmuGora[ind];
                    obrazDolny = Levels.ins.obrazyFilmuDol[ind];
                    odtwarzanyFilm = Levels.ins.filmy[ind];
                    liczInd++;
                }
            }
            else
            {
                // Example: indices 1 and 2 used images 0 and 1, leaving liObrazyInd at 1, so index
                // 4 takes image 2 and index 5 takes image 3.
                if (i > 2)
                {
                    ikona = GameArchitecture.ins.ikonkaObraz;
                    odtwarzanyFilm = null;
                    obrazGorny = Levels.ins.obrazyGora[liObrazyInd + 1];
                    obrazDolny = Levels.ins.obrazyDol[liObrazyInd + 1];
                    liObrazyInd++;
                }
            }

            // Utwórz listę poziomów gry
            poziomy[i].poziom = i + 1;
            // Level numbers and keys are 1-based while i is 0-based, so the first button gets
            // level 1 and key "1".
            poziomy[i].kluczPoziomu = (i + 1).ToString();
            poziomy[i].ikonkaPrzycisku.sprite = ikona;
            poziomy[i].poziomFilmowy = filmy[i];
            poziomy[i].filmPoziomu = odtwarzanyFilm;
            poziomy[i].obrazPoziomuGorny = obrazGorny;
            poziomy[i].obrazPoziomuDolny = obrazDolny;

            for (int v = 0; v < 5; v++)
            {
                poziomy[i].wektoryOdpowiedzi[v] = Levels.ins.wektoryOdp[i, v];
            }

            // The button's own loading runs only after all of its fields above are filled.
            poziomy[i].WczytajPoziom();
        }

        // Returns true on every run that completes.
        return true;
    }

    public void ZmienPanel(bool nastepny)
    {
        Animator animatorKaruzeli = GameArchitecture.ins.animatorKaruzeli;

        int poziomAnimatora = animatorKaruzeli.GetInteger("poziom");

        if (nastepny)
        {
            poziomAnimatora += 1;
        }
        else
        {
            poziomAnimatora -= 1;
        }

        // Example: at position 4, next gives 5, which is clamped back to 4, so the carousel stays
        // on its last page.
        poziomAnimatora = Mathf.Clamp(poziomAnimatora, 0, 4);

        animatorKaruzeli.SetInteger("poziom", poziomAnimatora);
    }

    private void ZmienPanelSwype()
    {
        // Swipes count only on screens where neither the gameplay panel nor the bonus panel is
        // showing.
        bool aktywne = (GameArchitecture.ins.panelGry.activeSelf == false) && (GameArchitecture.ins.panelBonus.activeSelf == false);

        if (aktywne && moznaSwype)
        {
            // Gdy palec dotkniety pierwszy raz
            if (Input.touchCount == 1)
            {
                // The start point is kept across frames in pozycjaDotkniecia0 until the same
                // finger lifts.
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    pozycjaDotkniecia0 = Input.GetTouch(0).position;
                }

                if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    float dystans = (pozycjaDotkniecia0 - Input.GetTouch(0).position).magnitude;

                    // A lift more than 100 screen pixels from the start counts as a swipe.
                    // Direction comes from x alone: a finger moving right goes to the previous
                    // page, and one moving left goes to the next.
                    if (dystans > 100)
                    {
                        if (pozycjaDotkniecia0.x < Input.GetTouch(0).position.x)
                        {
                            ZmienPanel(false);
                        }
                        else
                        {
                            ZmienPanel(true);
                        }
                    }
                }
            }
        }
    }

}
