/*
 * Erases saved progress when the player holds one touch for more than three seconds, after
 * RozpocznijUsuwanie has armed the erase and shown the slider. Update checks the first touch every
 * frame. Erasing clears PlayerPrefs, resets the level buttons, bonus count and gift flags, then
 * vibrates and plays a sound. KasujNatychmiast erases without the hold and leaves GameController's
 * bonus and gift fields as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsDelete : MonoBehaviour {

    /// <summary>
    /// Time.time when the current touch began.
    /// </summary>
    float czas;
    /// <summary>
    /// kasuj is set once the erase has run, so a finger still held does not repeat it, and a new
    /// touch clears it. rozpocznijUsuwanie arms the hold.
    /// </summary>
    bool kasuj, rozpocznijUsuwanie;
    public Slider slider;
    GameObject panelPoziomow;

    void Start() {

        panelPoziomow = GameArchitecture.ins.panelPoziomow;

        slider.gameObject.SetActive(false);
    }

   
    void Update () { ResetujUstawienia(); }

    public void ResetujUstawienia() {
        if (Input.touchCount > 0 && rozpocznijUsuwanie) {
            float tempCzas;

            if(Input.GetTouch(0).phase == TouchPhase.Began) { czas = Time.time; kasuj = false; } 

            if (!kasuj) { 
                // Only stationary frames update the timer. Because czas resets only on Began, time
                // spent moving still counts toward the three seconds.
                if (Input.GetTouch(0).phase == TouchPhase.Stationary) {

                    tempCzas = Time.time - czas;
                    // Shows the seconds held, capped at 3.
                    slider.value = Mathf.Clamp(tempCzas, 0f, 3f);

                    if (tempCzas > 3f) {

                        kasuj = true;

                        // Removes every PlayerPrefs key. The level buttons are reset as well,
                        // including inactive ones, because the true argument includes inactive
                        // children.
                        PlayerPrefs.DeleteAll();
                        // RESETOWANIE OCEN POZIOMÓW
                        LevelButton[] przyciski = panelPoziomow.GetComponentsInChildren<LevelButton>(true);

                        foreach (LevelButton p in przyciski) {
                            p.zaliczony = false;
                            p.aktywny = false;
                            p.punkty = 0;
                        }
                        GameController.ins.bonusNr = 0;
                        GameController.ins.prezent1wysw = false;
                        GameController.ins.prezent2wysw = false;
                        GameController.ins.prezent3wysw = false;
                        GameController.ins.prezent4wysw = false;
                        GameController.ins.prezent5wysw = false;
                        Handheld.Vibrate();
                        AudioManager.ins.Sztumbr();
                        slider.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    // ROZPOCZNIJ LUB HAMUJ USUWANIE USTAWIEŃ ################################
    #region ROZPOCZNIJ LUB HAMUJ USUWANIE USTAWIEŃ
    //-----------------------------------------------------------------------
    public void RozpocznijUsuwanie() { rozpocznijUsuwanie = true;
                                        slider.gameObject.SetActive(true);
                                        slider.value = 0f; }

    /// <summary>
    /// Disarms the hold and hides the slider. An erase that has already happened is not undone.
    /// </summary>
    public void AnulujUsuwanie() { rozpocznijUsuwanie = false;  
                                    slider.gameObject.SetActive(false); }
    //-----------------------------------------------------------------------
    #endregion
    //#################################################################

    public void KasujNatychmiast() {
        PlayerPrefs.DeleteAll();
        // RESETOWANIE OCEN POZIOMÓW
        LevelButton[] przyciski = GameArchitecture.ins.panelPoziomow.GetComponentsInChildren<LevelButton>(true);
        foreach (LevelButton p in przyciski) { p.zaliczony = false; p.aktywny = false; p.punkty = 0; }

        Handheld.Vibrate();
        AudioManager.ins.Sztumbr();
        slider.gameObject.SetActive(false);
    }
}
