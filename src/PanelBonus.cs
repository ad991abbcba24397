/*
 * Runs a bonus round of five find-the-spot questions. ZagrajBonus maps GameController.ins.bonusNr
 * to a starting set (1→0, 2→5 … 5→20), marks and saves that bonus as shown, places a marker and
 * starts the intro animation. Update then waits for the stop state, shows the question icons and
 * starts a countdown per question. Each question ends with ZnalazlemKroka, or with a drawn circle
 * whose Zakreslenie script calls ZlaOdpowiedzCd. Both advance the question and set counters until
 * five are done, and then PodsumujBonus counts up the score and closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PanelBonus : MonoBehaviour
{
    [Header("ELEMENT PANEU")]
    public Button btnObraz;
    public GameObject panelKoniec;
    public RawImage obrazGdzieKrok;
    public GameObject panelZoom;
    public TextMeshProUGUI tekstProcenty;
    public Image imageKrok;
    public Sprite krok1;
    public Sprite krok2;

    [Header("PREFABY")]
    public GameObject prefabZakreslenie;

    [Header("USTAWIENIA\t")]
    public GameObject[] kartaBonusu = new GameObject[3];
    public Animator[] anim = new Animator[3];
    /// <summary>
    /// True while a countdown runs. Clearing it from outside ends the loop at its next check and
    /// blocks the timeout path.
    /// </summary>
    public bool odliczaj;
    /// <summary>
    /// Polled every frame: once set, both flags are cleared and ZagrajBonus runs from Update.
    /// </summary>
    public bool czekajNaNagrode;
    public bool nagrodaOtrzymana;
    public int czasOdp = 5;
    public int czasPozostaly;
    public int nrBonusu;

    [Header("SPRITY")]
    public Sprite spriteKciukGora;
    public Sprite spriteKciukDol;
    public Sprite spritePytajnik;

    private GameObject odpOK;
    private int nrZestawu;
    /// <summary>
    /// Position in pytajniki, 0 to 4, reset in OnEnable. nrZestawu instead counts on from the
    /// starting set, so the third question of bonus 2 uses set 7.
    /// </summary>
    private int nrOdpowiedzi;
    private float poprawnychOdp;
    private bool grajAnimacje;

    public static PanelBonus ins;

    private void Awake()
    {
        ins = this;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        ZgadujPoAnimacji();
        CzekajNaNagrode();
        ZoomManager.ins.ZmienZoomPinch(false);
    }


    private void OnEnable()
    {
        nrOdpowiedzi = 0;
        poprawnychOdp = 0;
        panelZoom.SetActive(false);
        AdMobManagaer.ins.UkryjMalyBaner();
    }

    public void ZagrajBonus()
    {
        nrBonusu = GameController.ins.bonusNr;

        // Bonus numbers outside 1 to 5 do nothing at all.
        if (nrBonusu > 0 && nrBonusu < 6)
        {
            kartaBonusu[0].SetActive(true);

            PrzygotujPytajnikiIpauze(false);


            if (nrBonusu == 1)
            {
                nrZestawu = 0;
                GameController.ins.prezent1wysw = true;
            }
            if (nrBonusu == 2)
            {
                nrZestawu = 5;
                GameController.ins.prezent2wysw = true;
            }
            if (nrBonusu == 3)
            {
                nrZestawu = 10;
                GameController.ins.prezent3wysw = true;
            }
            if (nrBonusu == 4)
            {
                nrZestawu = 15;
                GameController.ins.prezent4wysw = true;
            }
            if (nrBonusu == 5)
            {
                nrZestawu = 20;
                GameController.ins.prezent5wysw = true;
            }

            PrzygotujZestaw(nrZestawu);
            grajAnimacje = true;

            // The five shown flags are saved as 0/1; each -1 argument leaves that value unchanged.
            int bonus1wys = System.Convert.ToInt16(GameController.ins.prezent1wysw);
            int bonus2wys = System.Convert.ToInt16(GameController.ins.prezent2wysw);
            int bonus3wys = System.Convert.ToInt16(GameController.ins.prezent3wysw);
            int bonus4wys = System.Convert.ToInt16(GameController.ins.prezent4wysw);
            int bonus5wys = System.Convert.ToInt16(GameController.ins.prezent5wysw);

            GameController.ins.UstawieniaGry(1, -1, -1, -1, -1, -1, bonus1wys, bonus2wys, bonus3wys, bonus4wys, bonus5wys, -1, null);
        }

    }

    private void CzekajNaNagrode()
    {
        if (nagrodaOtrzymana)
        {
            nagrodaOtrzymana = false;
            czekajNaNagrode = false;
            ZagrajBonus();
        }
    }

    private void PrzygotujZestaw(int nrZestawu)
    {
        // Each set gets a new marker. odpOK holds the only reference, and the find, timeout and
        // wrong-answer paths each destroy it.
        odpOK = Instantiate(GameArchitecture.ins.odpOk);
        RectTransform odpSkala = odpOK.GetComponent<RectTransform>();
        odpSkala.sizeDelta = GameController.ins.WymiarWskali(0.087f);

        BtnOdpOk odpOkScript = odpOK.GetComponent<BtnOdpOk>();
        odpOkScript.odpBonus = true;

        // The picture and the marker position share the index nrZestawu; the last set of bonus 5
        // is index 24.
        obrazGdzieKrok.texture = Levels.ins.obrazyBonus[nrZestawu];
        odpOK.transform.SetParent(obrazGdzieKrok.transform);
        odpOK.transform.localPosition = Levels.ins.wektoryOdpBonus[nrZestawu];

        ZoomManager.ins.ResetujSkale(false);
        btnObraz.interactable = true;
    }

    public void ZacznijOdliczac(int czas)
    {
        StartCoroutine(Odliczanie(czas));
    }

    private System.Collections.IEnumerator Odliczanie(int czas)
    {
        TextMeshProUGUI sekundy = GameArchitecture.ins.tekstBonusOdliczanie;

        sekundy.gameObject.SetActive(true);
        czasPozostaly = czas;
        odliczaj = true;

        // With czas 5, the numbers 5, 4, 3, 2, 1 show one second apart with one tick each, then
        // czasPozostaly hits 0 and the loop ends.
        do
        {
            if (!odliczaj) break;

            AudioManager.ins.TikTak();
            sekundy.text = czasPozostaly.ToString();
            yield return new WaitForSeconds(1);
            czasPozostaly--;
            czasPozostaly = Mathf.Clamp(czasPozostaly, 0, czas);

        } while (czasPozostaly > 0);


        // Reached both on timeout and on an early break, so the picture stops taking taps in
        // either case.
        ZoomManager.ins.ResetujSkale(false);
        btnObraz.interactable = false;

        sekundy.gameObject.SetActive(false);

        // Only a real timeout takes this path; a found or wrong answer clears odliczaj first, even
        // when it comes in the last second.
        if (czasPozostaly == 0 && odliczaj)
        {
            Destroy(odpOK);
            AudioManager.ins.Budzik();
            float czekaj = AudioManager.ins.clipBudzik.length;

            Invoke("PokazKroka", czekaj);
        }
    }

    private void ZgadujPoAnimacji()
    {
        if (grajAnimacje)
        {
            // Checked every frame until the intro animator reaches its stop state. The countdown
            // starts only then.
            if (anim[0].GetCurrentAnimatorStateInfo(0).IsName("Warstwa0.animKrokStop"))
            {
                grajAnimacje = false;
                GameArchitecture.ins.panelZakrycie.SetActive(false);

                PrzygotujPytajnikiIpauze(true);

                ZacznijOdliczac(czasOdp);
                panelZoom.SetActive(true);
            }
        }
    }

    private void PrzygotujPytajnikiIpauze(bool widoczne)
    {
        for (int i = 0; i < 5; i++)
        {
            Image pytajnik = GameArchitecture.ins.pytajniki[i];
            pytajnik.sprite = spritePytajnik;
            pytajnik.gameObject.SetActive(widoczne);
        }

        GameArchitecture.ins.btnPauzaBonus.SetActive(widoczne);
    }

    public void ZnalazlemKroka()
    {
        btnObraz.interactable = false;
        // Unity treats a destroyed object as false, so this check skips a marker that is already
        // gone.
        if (odpOK)
        {
            Destroy(odpOK);
        }

        Image pytajnik = GameArchitecture.ins.pytajniki[nrOdpowiedzi];
        pytajnik.sprite = spriteKciukGora;
        nrOdpowiedzi++;
        nrZestawu++;
        poprawnychOdp++;

        AudioManager.ins.OdpDobra();

        // After the fifth answer the summary runs in place of another set.
        if (nrOdpowiedzi < 5)
        {
            float czekaj = AudioManager.ins.clipOk.length;
            Invoke("LadujKolejnyZestaw", czekaj);
        }
        else PodsumujBonus();

    }

    public void PokazKroka()
    {
        GameObject zakreslenie = Instantiate(prefabZakreslenie);
        RectTransform zakreslenieSkala = zakreslenie.GetComponent<RectTransform>();
        zakreslenieSkala.sizeDelta = GameController.ins.WymiarWskali(0.087f);

        zakreslenie.transform.SetParent(obrazGdzieKrok.transform);
        // nrZestawu still points at the current set here, because it only advances in
        // ZlaOdpowiedzCd. The circle is placed in the picture's space and then moved under this
        // panel, keeping its world position.
        zakreslenie.transform.localPosition = Levels.ins.wektoryOdpBonus[nrZestawu];
        zakreslenie.transform.SetParent(this.transform);
    }

    public void ZlaOdpowiedzCd()
    {
        Image pytajnik = GameArchitecture.ins.pytajniki[nrOdpowiedzi];
        pytajnik.sprite = spriteKciukDol;
        nrOdpowiedzi++;
        nrZestawu++;

        AudioManager.ins.OdpZla();
        float czekaj = AudioManager.ins.clipNo.length;

        if (nrOdpowiedzi < 5)
        {
            Invoke("LadujKolejnyZestaw", czekaj);
        }
        else
        {
            PodsumujBonus();
        }
    }

    private void LadujKolejnyZestaw()
    {
        if (odpOK)
        {
            Destroy(odpOK);
        }
        PrzygotujZestaw(nrZestawu);
        StartCoroutine(Odliczanie(czasOdp));
    }

    /// <summary>
    /// Clears odliczaj so the countdown skips its timeout path, then draws the circle after the
    /// clip length. The thumb-down icon is set later, by ZlaOdpowiedzCd.
    /// </summary>
    public void ZlaOdpowiedzKrok()
    {
        odliczaj = false;
        if (odpOK)
        {
            Destroy(odpOK);
        }

        float czekaj = AudioManager.ins.clipNo.length;
        Invoke("PokazKroka", czekaj);
    }

    private void PodsumujBonus()
    {
        panelZoom.SetActive(false);

        panelKoniec.SetActive(true);
        AudioManager.ins.Pyk5();

        tekstProcenty.color = Color.white;
        StartCoroutine(WyliczProcenty());
    }

    private System.Collections.IEnumerator WyliczProcenty()
    {
        // poprawnychOdp is a float, so 3 correct gives (3/5)*100 = 60. The counter then runs from
        // 0 to 60 in 61 steps of 1/60 s each.
        float procentyGry = (poprawnychOdp / 5) * 100;

        // The zero case has its own branch because the step interval 1/procentyGry needs a nonzero
        // value.
        if (procentyGry != 0)
        {
            float interwal = 1f / procentyGry;

            for (int p = 0; p <= procentyGry; p++)
            {
                tekstProcenty.text = p.ToString("F0") + "%";
                yield return new WaitForSeconds(interwal);
            }

            AudioManager.ins.OdpDobra();
            imageKrok.sprite = krok2;
            yield return new WaitForSeconds(0.3f);
            imageKrok.sprite = krok1;
            Invoke("ZakonczBonus", 1);
        }
        else
        {
            tekstProcenty.color = Color.red;
            tekstProcenty.text = "0%";
            AudioManager.ins.Smiech();
            float czekaj = AudioManager.ins.clipSmiech.length;
            yield return new WaitForSeconds(czekaj);
            Invoke("ZakonczBonus", 1);
        }
    }

    /// <summary>
    /// Turning this object off lets OnEnable reset the counters before the next bonus.
    /// </summary>
    private void ZakonczBonus()
    {
        GameArchitecture.ins.panelZakrycie.SetActive(true);
        panelKoniec.SetActive(false);
        kartaBonusu[0].SetActive(false);
        this.gameObject.SetActive(false);
        GameArchitecture.ins.panelPrezent.SetActive(false);
    }
}
