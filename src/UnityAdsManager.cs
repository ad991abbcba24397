/*
 * Drives Unity Ads. It initialises the Monetization and Advertisement APIs, keeps a readiness flag
 * per ad type and shows a banner, interstitial or rewarded video. Ad types are integers cast from
 * Rekl, and each show or check runs as a coroutine that waits until the SDK reports the placement
 * ready. Banners use Advertisement, while interstitials and rewarded videos use Monetization.
 * ManagerReklamy's flags gate every show, and a finished rewarded video calls
 * ManagerReklamy.NagrodzGraczaZaFilm. ManagerReklamy calls InicjujUnityAds from Start, and it must
 * precede the other calls.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Monetization;
using UnityEngine.Advertisements;

public class UnityAdsManager : MonoBehaviour {

    private string idAplikacji = "YOUR_UNITY_ADS_GAME_ID";
    /// <summary>
    /// Placement IDs used in every IsReady, Show and GetPlacementContent call below.
    /// </summary>
    private string idMalyBaner = "malyBaner";
    private string idReklamaPelnoekranowa = "video";
    private string idFilmZnagroda = "rewardedVideo";

    /// SKRÓT ////////////////////////////////////////
    public static UnityAdsManager ins;            // 
    //////////////////////////////////////////////////

    ShowAdPlacementContent reklama;

    public bool reklamyKomercyjne = false;
    /// <summary>
    /// Each readiness flag is cleared when a check starts or an ad is shown, and set true when that
    /// check's wait ends.
    /// </summary>
    public bool banerGotowy = false;
    public bool reklamaPelnoekranowaGotowa = false;
    public bool filmZnagrodaGotowy = false;

    ////////////////////////////////////////////////////////////////////////

    [SerializeField] int poziomLadowania;

    private void Awake() { ins = this; }

    private void Start() {  }

    // INICJOWANIE UNITY ADS #################################################
    public void InicjujUnityAds() {

        // The second argument is test mode, so builds with reklamyKomercyjne false request test
        // ads.
        Monetization.Initialize(idAplikacji, !reklamyKomercyjne);
        Advertisement.Initialize(idAplikacji, !reklamyKomercyjne);

        // The level on which the next interstitial is preloaded. It starts at 1 and becomes the
        // following level after each interstitial shown.
        poziomLadowania = 1;

        // Values 0 to 2 cover the three Rekl types, matching the numbering noted in
        // WyswietlReklame.
        for(int i = 0; i<3; i++) { SprawdzGotowoscReklamy(i); }

    }
        ////#########################################################################


    // WYŚWIETLANIE REKLAM ###################################################
    #region WYŚWIETLANIE REKLAM
    //-----------------------------------------------------------------------
    public void PokazReklamePelnoekranowa() { StartCoroutine(WyswietlReklame((int)Rekl.pelnoekranowa)); }

    public void PokazFilmZnagroda() { StartCoroutine(WyswietlReklame((int)Rekl.zaNagrode)); }

    public void PokazMalyBaner() { StartCoroutine(WyswietlReklame((int)Rekl.baner)); }

    /// <summary>
    /// Hide's argument means destroy: false keeps the banner for a later Show, and true destroys
    /// it.
    /// </summary>
    public void UkryjMalyBaner() { Advertisement.Banner.Hide(false); }

    public void UsunMalyBaner() { Advertisement.Banner.Hide(true); }
    //-------------------------------------------------------------------
    #endregion
    // #################################################################


    // SPRAWDZANIE WYŚWIETLANIA REKLAM ###################################
    #region SPRAWDZANIE WYŚWIETLANIA REKLAM
    //--------------------------------------------------------------------
    public void SprawdzGotowoscReklamy(int typReklamy) { StartCoroutine(SprawdzCzyReklamaGotowa(typReklamy)); }
    //---------------------------------------------------------------------
    #endregion
    // ####################################################################



    // WŁĄCZ KOROUTUNĘ WYSIĘTLENIA REKLAMY ###################
    #region WŁĄCZ KOROUTUNĘ WYSIĘTLENIA REKLAMY
    //--------------------------------------------------------
    IEnumerator WyswietlReklame(int typReklamy) {

        // 0 - baner 1- reklama- // 2 -Film za nagrodę
        bool wyswietlajReklame = false;
        // Stays null only for an unknown type, which is then reported as inactive because
        // wyswietlajReklame stays false.
        string idReklamy = null;

        switch (typReklamy) {
            case (int)Rekl.baner:
                wyswietlajReklame = ManagerReklamy.ins.wyswietlajBaner;
                idReklamy = idMalyBaner;
                break;

            case (int)Rekl.pelnoekranowa:
                wyswietlajReklame = ManagerReklamy.ins.wyswietlajReklamePE;
                idReklamy = idReklamaPelnoekranowa;
                break;

            case (int)Rekl.zaNagrode:
                wyswietlajReklame = ManagerReklamy.ins.wyswietlajFilmZnagroda;
                idReklamy = idFilmZnagroda;
                break;
        }


        if (wyswietlajReklame) {

            if (typReklamy == (int)Rekl.baner) {
                // The banner waits on Advertisement, the API that shows it. The wait has no
                // timeout, so the coroutine runs until the placement becomes ready.
                yield return new WaitUntil(()
            => Advertisement.IsReady(idReklamy));
                Advertisement.Banner.Show(idMalyBaner);
            }

            else {

                yield return new WaitUntil(()
                => Monetization.IsReady(idReklamy));

                // Re-checks readiness right before fetching the placement content.
                if (Monetization.IsReady(idReklamy)) {
                    reklama = Monetization.GetPlacementContent(idReklamy) as ShowAdPlacementContent;

                    if (typReklamy == (int)Rekl.pelnoekranowa) {
                        // The interstitial is shown without a callback. Clearing its flag makes
                        // ZarzadzajReklamaPelnoekranowa request a new check later.
                        reklamaPelnoekranowaGotowa = false;
                        reklama.Show();
                    }

                    // Only the rewarded video passes RezultatWyswietlaniaReklamy, which is the
                    // sole path to the reward.
                    if (typReklamy == (int)Rekl.zaNagrode) { filmZnagrodaGotowy = false; reklama.Show(RezultatWyswietlaniaReklamy); }
                }
            }

        }
        else { Debug.Log("Ten typ reklamy nie jest aktywny"); }
    }
    #endregion
    //-------------------------------------------------------------------------



    // WŁĄCZ KOROUTUNĘ SPRAWDZENIA GOTOWOŚCI ######################### 
    #region WŁĄCZ KOROUTUNĘ SPRAWDZENIA GOTOWOŚCI
    //-----------------------------------------------------------------
    IEnumerator SprawdzCzyReklamaGotowa(int typReklamy) {

        // Each branch clears its flag, waits for its placement, then sets the flag.
        if (typReklamy == (int)Rekl.baner) {
            banerGotowy = false;
            yield return new WaitUntil(()
            => Advertisement.IsReady(idMalyBaner));
            banerGotowy = true;  yield break;
        }

        if (typReklamy == (int)Rekl.pelnoekranowa) {
            reklamaPelnoekranowaGotowa = false;
            yield return new WaitUntil(()
            => Monetization.IsReady(idReklamaPelnoekranowa));

            reklamaPelnoekranowaGotowa = true;  yield break;
        }

        if (typReklamy == (int)Rekl.zaNagrode) {
            filmZnagrodaGotowy = false;
            yield return new WaitUntil(()
            => Monetization.IsReady(idFilmZnagroda));

            filmZnagrodaGotowy = true;
            // Only the rewarded check reports readiness to GameController.
            GameController.ins.bonusReklZalad = filmZnagrodaGotowy;
        }
    }
    #endregion
    //------------------------------------------------------------------


    public void ZarzadzajReklamaPelnoekranowa() {

        bool wyswietlajTenRodzajReklamy = ManagerReklamy.ins.wyswietlajReklamePE;
        // Must be nonzero for the modulo below.
        int interval = ManagerReklamy.ins.interwalReklamyPE;

        if (wyswietlajTenRodzajReklamy) {
            int poziom = GameController.ins.aktywnyPoziom.poziom;

            // Example with interval 3: level 3 shows the ad and sets poziomLadowania to 4. Level 4
            // matches poziomLadowania and starts a readiness check. Level 5 checks only if the ad
            // is not ready yet. Level 6 shows the ad again.
            bool czasNaReklame = (poziom % interval == 0);
            bool poziomLadowaniaReklamy = poziom == poziomLadowania;

            if (czasNaReklame) {
                poziomLadowania = poziom + 1;
                // The show coroutine waits for readiness itself, so the ad can appear later than
                // this call.
                ins.PokazReklamePelnoekranowa();

            } else if (!poziomLadowaniaReklamy && !czasNaReklame) {
                if (!reklamaPelnoekranowaGotowa) {
                    SprawdzGotowoscReklamy((int)Rekl.pelnoekranowa);
                }
            }

            if (poziomLadowaniaReklamy) { SprawdzGotowoscReklamy((int)Rekl.pelnoekranowa); }
        }
        else { Debug.Log("Ten typ reklamy nie jest aktywny"); }

    }
        
    /// <summary>
    /// Does nothing unless a rewarded video is already ready. The bonus panel's czekajNaNagrode is
    /// set before the video is shown.
    /// </summary>
    public void PokazReklameZnagroda() { if(filmZnagrodaGotowy) {
                PanelBonus.ins.czekajNaNagrode = true;
                PokazFilmZnagroda(); } }


    /// <summary>
    /// Skipped or failed results grant nothing.
    /// </summary>
    private void RezultatWyswietlaniaReklamy(UnityEngine.Monetization.ShowResult rezultat) { if (rezultat == UnityEngine.Monetization.ShowResult.Finished) {

            ManagerReklamy.ins.NagrodzGraczaZaFilm(); } }
    //===============================================
}
