/*
 * Sends ad requests to one of two ad back ends, chosen by the Operator field, and grants the
 * reward when a rewarded video finishes. Awake publishes the instance through the static ins.
 * Start then copies the commercial flag to both back-end managers and initialises only the
 * selected one. Later interstitial and rewarded requests go to the same back end. UnityAdsManager
 * reads the display flags declared here, and when a rewarded video finishes it calls
 * NagrodzGraczaZaFilm back on this class.
 */
using UnityEngine;

public class ManagerReklamy : MonoBehaviour {

    // OPERATOR ///////////////////////////////////////////
    [Header("OPERATOR REKLAM")]                          //
    public operatorzy Operator;                          //
    #region OPERATOR                                     //
    //-----------------------------------------------------
    public enum operatorzy { googleAds, unityAds };      //
    #endregion                                           // 
    ///////////////////////////////////////////////////////
    
    // SKRÓT ////////////////////////////////////////////// 
    public static ManagerReklamy ins;                    //
    ///////////////////////////////////////////////////////

    // USTAWIENIA REKLAM ////////////////////////////////// 
    [Header("TRYB WYŚWIETLANIA REKLAM")]                 //
    public bool reklamyKomercyjne;                       //                          
    #region USTAWIENIA REKLAM                            //
    //-----------------------------------------------------  
    [Header("wyświetlaj reklamy")]                       //
    public bool wyswietlajBaner;                         //
    public bool wyswietlajReklamePE;                     //
    public bool wyswietlajFilmZnagroda;                  //
    #endregion                                           // 
    ///////////////////////////////////////////////////////

    // ZMIENNE REKLAM ////////////////////////////////////
    [Header("USTAWIENIA REKLAM")]                       //
    public int interwalReklamyPE;                       //
    //-----------------------------------------------------
    #region ZMIENNE REKLAM                              //
    public int poziomLadowania;                         //
    #endregion                                          // 
    //////////////////////////////////////////////////////


    private void Awake() { ins = this; }

    private void Start() {
        UstawReklamy(); }

    private void UstawReklamy() {

        // Both back ends receive the flag whatever the operator is. UnityAdsManager passes its
        // negation as the test-mode argument when it initialises.
        AdMobManagaer.ins.reklamyKomercyjne = reklamyKomercyjne;
        UnityAdsManager.ins.reklamyKomercyjne = reklamyKomercyjne;

        // ToString yields the member name, for example unityAds, which selects the case. A name
        // with no matching case does nothing.
        switch (Operator.ToString()) {
            case "googleAds":
                AdMobManagaer.ins.InicjujGoogleAdMob();
                if (wyswietlajBaner) { UmiescBanerNaGorze(true); } break;

            case "unityAds":
                UnityAdsManager.ins.InicjujUnityAds();
                // Passing false re-anchors the ad rectangle to the bottom edge and the game area
                // to the top.
                if (wyswietlajBaner) { UmiescBanerNaGorze(false); } break;
        }
    }


    /// <summary>
    /// Only forwards the call. The level interval and the wyswietlajReklamePE check are handled
    /// inside the back end.
    /// </summary>
    public void ZarzadzajReklamaPelnoekranowa() {
        switch (Operator.ToString()) {
            case "googleAds":
                AdMobManagaer.ins.ZarzadzajReklamaPelnoekranowa(); break;

            case "unityAds":
                UnityAdsManager.ins.ZarzadzajReklamaPelnoekranowa(); break;
        } 
    }
    public void PokazReklameZnagroda() {
        // The rewarded video is gated here by its flag. UnityAdsManager additionally shows it only
        // once its film is marked ready.
        if (wyswietlajFilmZnagroda) { 
        switch (Operator.ToString()) {
            case "googleAds":
                AdMobManagaer.ins.PokazReklameZnagroda(); break;

            case "unityAds":
                UnityAdsManager.ins.PokazReklameZnagroda(); break;
        }
        }
    }

    

    /// <summary>
    /// UnityAdsManager calls this only on ShowResult.Finished. It marks the bonus panel as
    /// rewarded, increments bonusNr and saves it, then clears bonusReklZalad so the bonus counts as
    /// not loaded until the next readiness check succeeds.
    /// </summary>
    public void NagrodzGraczaZaFilm() {

        PanelBonus.ins.nagrodaOtrzymana = true;
        GameController.ins.bonusNr++;
        int bonus = GameController.ins.bonusNr;
        // Only the sixth argument carries a value, the new bonus count. The other slots get -1 and
        // the last gets null, the same shape other callers use when setting a single slot.
        GameController.ins.UstawieniaGry(1, -1, -1, -1, -1, bonus, -1,-1,-1,-1,-1,-1, null);
        GameController.ins.bonusReklZalad = false;

        switch (Operator.ToString()) {
            case "googleAds":
                // Assigns the RewardBasedVideoAd singleton before asking the AdMob manager to load
                // the next rewarded ad.
                AdMobManagaer.ins.reklamaZnagroda = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;
                AdMobManagaer.ins.LadujReklameZnagroda(); break;
                    
            case "unityAds":
                // Restarts the rewarded readiness wait, which sets bonusReklZalad true again once
                // the next video is ready.
                UnityAdsManager.ins.SprawdzGotowoscReklamy((int)Rekl.zaNagrode); break;
        }

    }

    public void UmiescBanerNaGorze(bool naGorze) {
        RectTransform rektReklamy = GameArchitecture.ins.transformReklamy;
        RectTransform rektGry = GameArchitecture.ins.transformElementowGry;

        Vector2 offReklam = rektReklamy.offsetMax;     Debug.Log(offReklam);

        if (naGorze)  {

            
        } else {
            // Both rectangles are anchored to a single point, the ad to bottom centre. Its offsets
            // are then mirrored. For example, offsetMin (-200,-50) makes offsetMax (200,50) and
            // offsetMin (-200,0), so the ad spans 400 wide and rises 50 from the bottom edge.
            rektReklamy.anchorMin = new Vector2(0.5f, 0f);
            rektReklamy.anchorMax = new Vector2(0.5f, 0f);
            rektReklamy.offsetMax = -rektReklamy.offsetMin;
            rektReklamy.offsetMin = new Vector2( rektReklamy.offsetMin.x, 0);

            // The game area is anchored at top centre with the mirror rule. For example, offsetMax
            // (300,20) gives offsetMin (-300,-20) and offsetMax (300,0), so it hangs down from the
            // top edge.
            rektGry.anchorMin = new Vector2(0.5f, 1f);
            rektGry.anchorMax = new Vector2(0.5f, 1f);
            rektGry.offsetMin = -rektGry.offsetMax;
            rektGry.offsetMax = new Vector2(rektGry.offsetMax.x, 0);
        }


    }

}
