/*
 * Zooms either the two game images together or the bonus image, by pinch or by slider, and keeps
 * the two game images aligned when one is dragged. Every zoom passes through a slider: a pinch
 * nudges the slider, ZmienZoomSuwak copies its value to skalaAktualna, ZoomInOut scales the
 * transforms, and WpiszSkale shows a label such as x1.5 above 1. Zooming and dragging turn
 * GameController.liczBledy off, and WlaczLiczenieBledow turns it on again after a delay. The bool
 * argument selects the game panel (true) or the bonus panel (false) throughout.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections;

public class ZoomManager : MonoBehaviour {

    // ELEMENTY PANELI /////////////
    [Header("ELEMENTY PANELI")]  //
    public Transform skalaGornaGry;//
    public Transform skalaDolnaGry;//
    public Transform skalaBonus;   //
    public Slider sliderGry;       //
    public Slider sliderBonus;     //
    //-----------------------------//
    public TextMeshProUGUI tekstZoomGry;//
    public TextMeshProUGUI tekstZoomBonus;//
    //////////////////////////////

    // USTAWIENIA ZOOMOWANIA /////////////////////
    [Header("USTAWIENIA ZOOMOWANIA")]         //
    public float predkoscSkalowania = 0.3f;     //
    /// <summary>
    /// Seconds that liczBledy stays false after WlaczLiczenieBledow before it is set true.
    /// </summary>
    public float opoznienieLiczeniaBledow = 0.6f;//
    //--------------------------------------------//
    float skalaMin, skalaMax;                  //
    /// <summary>
    /// Shared by both panels, so it is reassigned from the right slider just before every
    /// ZoomInOut.
    /// </summary>
    float skalaAktualna;                        //
    float zerowaOdleglosc;                     //
    ///////////////////////////////////////////////

    ///SKRÓT/////////////
    public static ZoomManager ins;
    ///////////////////////


    private void Awake() { ins = this; }

    // ZMIANA ZOOMOWANIA DOTYKIEM W DWA PALCE ############
    #region ZMIANA ZOOMOWANIA DOTYKIEM
    //---------------------------------------------------
    public void ZmienZoomPinch(bool panelGry) {
        // Acts only while exactly two fingers touch.
        if (Input.touchCount == 2) {
            // The second finger landing records the starting spacing and switches error counting
            // off.
            if (Input.GetTouch(1).phase == TouchPhase.Began) {
                Vector2 dotyk1 = Input.GetTouch(0).position;
                Vector2 dotyk2 = Input.GetTouch(1).position;
                zerowaOdleglosc = (dotyk1 - dotyk2).magnitude;
                GameController.ins.liczBledy = false;
            }

            Touch dotyk1p = Input.GetTouch(0);
            Touch dotyk2p = Input.GetTouch(1);
            // Subtracting deltaPosition gives each finger's position in the previous frame, so the
            // two distances compare the spacing before and after this frame.
            Vector2 pozycja1p = dotyk1p.position - dotyk1p.deltaPosition;
            Vector2 pozycja2p = dotyk2p.position - dotyk2p.deltaPosition;

            float odlPrzedZmiana = (pozycja1p - pozycja2p).magnitude;
            float odlPoZmianie = (dotyk1p.position - dotyk2p.position).magnitude;
            float wspZmian = 0f;

            float difDlugosci = odlPoZmianie - odlPrzedZmiana;
            // Only the sign matters: spreading the fingers adds 0.03 at default speed, pinching
            // subtracts it, and no change adds 0.
            if (difDlugosci > 0) { wspZmian = 0.1f * predkoscSkalowania; }
            else if (difDlugosci < 0) { wspZmian = -0.1f * predkoscSkalowania; }

            // Slider.value is clamped to the slider's min and max, which therefore bound the zoom.
            if (panelGry) { sliderGry.value += wspZmian; } else { sliderBonus.value += wspZmian; }
            ZmienZoomSuwak(panelGry);
        }
    }
    #endregion
    //--------------------------------------------------------------


    // ZMIANA ZOOMOWANIA SUWAKIEM #########################################################
    #region ZMIANA ZOOMOWANIA SUWAKIEM
    //----------------------------------------------------------------------
    public void ZmienZoomSuwak(bool panelGry) {

        if (panelGry) { skalaAktualna = sliderGry.value; } else { skalaAktualna = sliderBonus.value; }

        ZoomInOut(panelGry);
    }
    #endregion
    //-------------------------------------------------------------------

    private void ZoomInOut(bool panelGry) {

        if (panelGry) {
            skalaGornaGry.localScale = new Vector3(skalaAktualna, skalaAktualna, 1.0f);
            // The lower image copies the upper image's scale so both stay identical.
            skalaDolnaGry.localScale = skalaGornaGry.localScale;
        }
        else { skalaBonus.localScale = new Vector3(skalaAktualna, skalaAktualna, 1.0f); }

        WpiszSkale(panelGry);
    }

    // WPISANIE AKTUALNEI SKALI ###########################################
    #region WPISANIE AKTUALNEI SKALI
    //---------------------------------------------------------------------
    private void WpiszSkale(bool panelGry) {

        // At 1 or below the label is hidden. Above 1 it shows one decimal, so 1.26 shows as x1.3.
        if (skalaAktualna > 1) {
            if (panelGry) {
                tekstZoomGry.gameObject.SetActive(true);
                tekstZoomGry.text = "x" + skalaAktualna.ToString("F1");
            } else {
                tekstZoomBonus.gameObject.SetActive(true);
                tekstZoomBonus.text = "x" + skalaAktualna.ToString("F1");
            }
        }
        else {
            if (panelGry) { tekstZoomGry.gameObject.SetActive(false); } 
            else { tekstZoomBonus.gameObject.SetActive(false); }
        }
    }
    #endregion
    //----------------------------------------------------------------------


    // RESETOWANIE SKALI ####################################################
    #region RESETOWANIE SKALI
    //------------------------------------------------------------------------
    public void ResetujSkale(bool panelGry) {

        // Resets both the slider and the scale to 1, which also hides the label.
        if (panelGry) { sliderGry.value = 1; } else { sliderBonus.value = 1; }

        skalaAktualna = 1;
        ZoomInOut(panelGry);
    }
    #endregion
    //--------------------------------------------------------------------------


    public void PrzesuwajObrazyWskali(bool gorny) {
        // Dragging switches error counting off and copies the dragged image's local position onto
        // the other one, so both show the same area.
        GameController.ins.liczBledy = false;

        if (gorny) { skalaDolnaGry.localPosition = skalaGornaGry.localPosition; }
        else { skalaGornaGry.localPosition = skalaDolnaGry.localPosition; }
    }

    // WŁĄCZ KOROUTYNE LICZENIA BŁĘDÓW #######################################
    #region WŁĄCZ KOROUTYNE LICZENIA BŁĘDÓW
    //-----------------------------------------------------------------------
    public void WlaczLiczenieBledow() { StartCoroutine(LiczBledy()); }
    //-----------------------------------------------------------------------
    #endregion
    //###############################################################3

    IEnumerator LiczBledy() {
        // Each call starts its own coroutine and none is cancelled, so liczBledy turns true when a
        // wait ends even if a zoom began meanwhile.
        yield return new WaitForSeconds(opoznienieLiczeniaBledow);
        GameController.ins.liczBledy = true;
    }

    // ==========================================================================
}
