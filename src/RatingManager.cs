/*
 * Decides when to show the rating panel and handles the player's answer. PokazPanelOceny shows the
 * panel immediately when zakoczGre is set. Otherwise it shows the panel once the active level
 * reaches any value in poziomWyswOceny. With wyswietlaj off, it only quits when zakoczGre is set.
 * OcenGre saves the answer through UstawieniaGry, hides the panel and, when zakoczGre is set,
 * quits after one real-time second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class RatingManager : MonoBehaviour {

    /// SKRÓT ////////////////////////////////////////
    public static RatingManager ins;               // 
    //////////////////////////////////////////////////

    /// USTAWIENIA PANELU ///////////////////////////////////////////////////
    public bool wyswietlaj;                                               //
    /// <summary>
    /// Prevents the level-threshold path from showing the panel again once it has appeared. The
    /// zakoczGre path ignores it.
    /// </summary>
    public bool wyswietlony = false;                                      //
    public bool zakoczGre;                                                //
    /////////////////////////////////////////////////////////////////////////

    /// USTAWIENIA LINKU I PÓL OCENY //////////////////
    bool isProcessing = false;                       //
    ////////////////////////////////////////////////// 

    private void Awake() {
        ins = this;
    }
    public void PokazPanelOceny() {
        if (wyswietlaj) {

            if (zakoczGre) {
                GameArchitecture.ins.panelOceny.SetActive(true);
                wyswietlony = true;
            } else {

                int ileOcen = GameController.ins.poziomWyswOceny.Length;
                int poziom = GameController.ins.aktywnyPoziom.poziom;

                if (!wyswietlony) {
                    // There is no break, so the panel is activated once per threshold met. For
                    // example, level 12 with thresholds 5 and 10 activates it twice, with the same
                    // result.
                    for (int i = 0; i < ileOcen; i++) {

                        int pozWyswOceny = GameController.ins.poziomWyswOceny[i];

                        if (poziom >= pozWyswOceny) {
                            GameArchitecture.ins.panelOceny.SetActive(true);
                            wyswietlony = true;
                        }
                    }
                }
            }
        } else {
            if (zakoczGre) { Application.Quit(); }
        }
    }
        
        /// <summary>
        /// akcja 2 opens the store page and turns further prompts off, 1 keeps prompting and 0
        /// turns prompts off. The twelfth argument saves 1 or 0 to match. Any other value only
        /// hides the panel.
        /// </summary>
        public void OcenGre(int akcja) {

        if (akcja == 2) {
            wyswietlaj = false;
            GameController.ins.UstawieniaGry(1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 0, null);
            Application.OpenURL("https://play.google.com/store/apps/details?id=" + "com.Belnerix.Ftd");
        } else if (akcja  == 1) {
            wyswietlaj = true;
            GameController.ins.UstawieniaGry(1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 1, null);
        } else if (akcja == 0) {
            wyswietlaj = false;
            GameController.ins.UstawieniaGry(1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 0, null);
        }

        GameArchitecture.ins.panelOceny.SetActive(false);

        if (zakoczGre) { StartCoroutine(WyjdzZgry()); }
    }

    #region FUNKCJE POMOCNICZE 
    IEnumerator WyjdzZgry() {
        // Uses a real-time wait, so the quit still happens when timeScale is zero.
        yield return new WaitForSecondsRealtime(1);
        Application.Quit();
    }
    #endregion
}
