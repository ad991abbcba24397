/*
 * Drives the game panel while it is shown: Update advances the clock via
 * GameController.ins.PokazCzas while uruchomTimer is set, and applies pinch zoom. Enabling the
 * panel either resumes after a pause or starts fresh with a reset clock, four deduction flags
 * armed and zoom reset. It then shows the level icon and a three-digit number and blocks swiping.
 * Disabling it removes markers unless paused and allows swiping again 0.3 s later.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PanelGry : MonoBehaviour
{

    [Header("ZMIENNE GRY")]
    public bool uruchomTimer;

    //---------zoom---------------
    public float predkoscSkalowania = 0.1f;

    private bool pauza;

    private float skalaMin;
    private float skalaMax;
    private float skalaAktualna;
    private float zerowaOdleglosc;

    private Transform skalaGorna;
    private Transform skalaDolna;


    public static PanelGry ins;

    private void Awake()
    {
        ins = this;
        pauza = false;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (uruchomTimer) GameController.ins.PokazCzas();

        ZoomManager.ins.ZmienZoomPinch(true);
    }

    private void RozpocznijOdliczanie()
    {

        GameController.ins.czasGry = 0;
        GameController.ins.zmniejszeniePunktow1 = true;
        GameController.ins.zmniejszeniaPunktow2 = true;
        GameController.ins.zmniejszeniaPunktow3 = true;
        GameController.ins.zmniejszeniePunktow4 = true;

        uruchomTimer = true;
    }

    /// <summary>
    /// pauza always ends up as the opposite of uruchomTimer, so after a pause OnEnable resumes
    /// instead of restarting, and OnDisable keeps the markers.
    /// </summary>
    public void PauzaWodliczaniu()
    {
        uruchomTimer = !uruchomTimer;
        pauza = !uruchomTimer;
    }

    public void WznowOdliczanie()
    {
        uruchomTimer = true;
        pauza = false;
    }

    private void UsunOdpowiedzi()
    {
        BtnOdpOk[] btnOdpOK = GetComponentsInChildren<BtnOdpOk>(true);
        if (btnOdpOK.Length > 0)
        {
            foreach (BtnOdpOk obj in btnOdpOK)
            {
                Destroy(obj.gameObject);
            }
        }

        PodpOdpZla[] btnOdpZla = GetComponentsInChildren<PodpOdpZla>(true);
        if (btnOdpZla.Length > 0)
        {
            foreach (PodpOdpZla obj in btnOdpZla)
            {
                Destroy(obj.gameObject);
            }

            // moznaZaznaczac is set again only when at least one PodpOdpZla was removed.
            GameController.ins.moznaZaznaczac = true;
        }
    }

    private void OnEnable()
    {
        if (pauza)
        {
            WznowOdliczanie();
        }
        else
        {
            RozpocznijOdliczanie();
            ZoomManager.ins.ResetujSkale(true);
        }

        LevelButton curentLVL = GameController.ins.aktywnyPoziom;
        Sprite fotoLeveala = curentLVL.ikonkaPrzycisku.sprite;
        int nrLvl = curentLVL.poziom;

        GameArchitecture.ins.ikonaGranegoPoziomu.sprite = fotoLeveala;

        string zero3cyfry;

        // Level 7 shows 007, level 42 shows 042 and level 123 shows 123.
        if (nrLvl < 10) { zero3cyfry = "00"; }
        else if (nrLvl < 100) { zero3cyfry = "0"; }
        else { zero3cyfry = string.Empty; }

        GameArchitecture.ins.textNrPoziomu.text = zero3cyfry + nrLvl;
        LevelsManager.ins.moznaSwype = false;
    }

    private void OnDisable()
    {

        if (!pauza)
        {
            UsunOdpowiedzi();
        }

        Invoke("SwypePaneli", 0.3f);
    }

    public void WyjdzZgry()
    {

        bool vidioAktywne = Odtwarzacz.ins.odtwarzacz.isPlaying;

        // While a level clip plays, leaving goes through Odtwarzacz.FilmZakonczony and does not
        // close the panel here.
        if (vidioAktywne)
        {
            Odtwarzacz.ins.FilmZakonczony(Odtwarzacz.ins.odtwarzacz);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    private void SwypePaneli()
    {
        LevelsManager.ins.moznaSwype = true;
    }
}
