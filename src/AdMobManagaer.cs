/*
 * Sets up Google Mobile Ads and runs three kinds of ad for the game: a top banner, an interstitial
 * shown every few levels, and a rewarded video. InicjujGoogleAdMob must run first. It picks the
 * unit IDs, initialises the SDK, loads the rewarded video and attaches its handlers, then builds
 * the hidden banner. ZarzadzajReklamaPelnoekranowa loads and shows the interstitial, using
 * poziomLadowania to remember the level at which the next one should be fetched. Ad events feed
 * back into GameController, ManagerReklamy and PanelBonus through their static ins instances.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobManagaer : MonoBehaviour
{
    /// <summary>
    /// The unit IDs are set only by InicjalizujReklamy, so they stay null until InicjujGoogleAdMob
    /// has run.
    /// </summary>
    private string idAplikacji; 
    private string idMalyBaner;
    private string idReklamaPelnoekranowa;
    private string idFilmZnagroda;

    /// <summary>
    /// Assigned in LadujReklameZnagroda; it must be set before ZdarzeniaReklamyZnagroda touches its
    /// events.
    /// </summary>
    public RewardBasedVideoAd reklamaZnagroda;

    [Header("REKLAMA PEŁNOEKRANOWA")]
    public InterstitialAd  reklamaPelnoekranowa;

    [Header("MAŁY BANER")]
   public BannerView malyBaner;

    // nr poziomu startu
    [SerializeField]
    int poziomLadowania = 0;

    /// <summary>
    /// When true, InicjalizujReklamy takes the first set of IDs, otherwise the second; it is read
    /// only once, in InicjujGoogleAdMob.
    /// </summary>
    [Header("RODZAJ REKLAM")]
    public bool reklamyKomercyjne = false;

    public static AdMobManagaer ins;

    void Awake()
    {
        // The last instance to run Awake becomes the one other scripts reach through ins.
        ins = this;
    }


	void Start () {
	}

    public void InicjujGoogleAdMob()
    {
        // IDs and the SDK come first because every load below uses them; setting poziomLadowania
        // to 1 makes level 1 the first level that fetches an interstitial.
        InicjalizujReklamy(reklamyKomercyjne);
      
        poziomLadowania = 1;

        LadujReklameZnagroda();
        // Subscribing must follow LadujReklameZnagroda, because that call is what assigns
        // reklamaZnagroda; swapping the two lines would subscribe on a null field.
        ZdarzeniaReklamyZnagroda(true);

        LadujInstancjeMalegoBanera();
    }

    void InicjalizujReklamy(bool komercyjne)
    {
        // Chooses which set of unit IDs every later load request uses.
        if (komercyjne)
        {
            idAplikacji = "YOUR_ADMOB_APP_ID";
            idMalyBaner = "YOUR_BANNER_AD_UNIT_ID";
            idReklamaPelnoekranowa = "YOUR_INTERSTITIAL_AD_UNIT_ID";
            idFilmZnagroda = "YOUR_REWARDED_AD_UNIT_ID";
        }
        else
        {
            idMalyBaner = "ca-app-pub-3940256099942544/6300978111";
            idReklamaPelnoekranowa = "ca-app-pub-3940256099942544/8691691433";
            idFilmZnagroda = "ca-app-pub-3940256099942544/5224354917";
        }

        MobileAds.Initialize(idAplikacji);
    }

    void ZdarzeniaReklamyZnagroda(bool aktywujNasluch)
    {
        // A second call with true would add every handler again, so each callback would then run
        // twice per event.
        if (aktywujNasluch)
        {
            // ustawianie delegatów
            reklamaZnagroda.OnAdClosed += HandleOnAdClosed;
            reklamaZnagroda.OnAdFailedToLoad += HandleOnAdFailedToLoad;

            reklamaZnagroda.OnAdLeavingApplication += HandleOnAdLeavingApplication;
            reklamaZnagroda.OnAdLoaded += HandleOnAdLoaded;
            reklamaZnagroda.OnAdOpening += HandleOnAdOpening;
            reklamaZnagroda.OnAdRewarded += HandleOnAdRewarded;
            reklamaZnagroda.OnAdStarted += HandleOnAdStarted;
        }
        else
        {
            // kasowanie delegatów
            reklamaZnagroda.OnAdClosed -= HandleOnAdClosed;
            reklamaZnagroda.OnAdFailedToLoad -= HandleOnAdFailedToLoad;

            reklamaZnagroda.OnAdLeavingApplication -= HandleOnAdLeavingApplication;
            reklamaZnagroda.OnAdLoaded -= HandleOnAdLoaded;
            reklamaZnagroda.OnAdOpening -= HandleOnAdOpening;
            reklamaZnagroda.OnAdRewarded -= HandleOnAdRewarded;
            reklamaZnagroda.OnAdStarted -= HandleOnAdStarted;
        }
    }

    void LadujInstancjeMalegoBanera()
    {
        // The banner sits at the top at the standard banner size; it is loaded at once and then
        // hidden until PokazMalyBaner.
        malyBaner = new BannerView(idMalyBaner, AdSize.Banner, AdPosition.Top);

        AdRequest oknoReklamy = new AdRequest.Builder().Build();
        malyBaner.LoadAd(oknoReklamy);

        malyBaner.Hide();
    }

    public void PokazMalyBaner()
    {
        // Unlike UkryjMalyBaner there is no null check, so this needs the banner built by
        // InicjujGoogleAdMob; each show also requests a fresh ad.
        malyBaner.Show();
        AdRequest oknoReklamy = new AdRequest.Builder().Build();
        malyBaner.LoadAd(oknoReklamy);
    }

    public void UkryjMalyBaner()
    {
        // Does nothing when the banner was never created.
        if (malyBaner != null)
        {
            malyBaner.Hide();
        }
    }

    /// <summary>
    /// Decides, per level, whether to show, load, or arm a reload of the interstitial. Example with
    /// interwal 3 and poziomLadowania 1: level 1 matches poziomLadowania and loads an ad; level 2
    /// only arms the failure reload; level 3 divides by 3, so poziomLadowania becomes 4 and the
    /// loaded ad is shown; level 4 then loads the next one.
    /// </summary>
    public void ZarzadzajReklamaPelnoekranowa()
    {
        bool reklamaAktywna = ManagerReklamy.ins.wyswietlajReklamePE;
        // interwal must not be zero, because the modulo below would throw.
        int interwal = ManagerReklamy.ins.interwalReklamyPE;

        if (reklamaAktywna)
        {
            int poziom = GameController.ins.aktywnyPoziom.poziom;

            bool czasNaReklame = (poziom % interwal == 0);
            // poziomLadowania is the level after the last showing, where a replacement ad gets
            // fetched.
            bool jestReklamaNaPoziomie = poziom == poziomLadowania;

            if (czasNaReklame)
            {
                poziomLadowania = poziom + 1;

                // If the ad has not loaded, the turn is still used up and nothing is shown.
                if (reklamaPelnoekranowa != null && reklamaPelnoekranowa.IsLoaded())
                {
                    reklamaPelnoekranowa.Show();
                }
            }
            else if (!jestReklamaNaPoziomie && !czasNaReklame)
            {
                if (reklamaPelnoekranowa != null)
                {
                    // Removed first, so repeated calls keep a single reload handler.
                    reklamaPelnoekranowa.OnAdFailedToLoad -= PrzeladujReklamePelnoekranowa;
                    reklamaPelnoekranowa.OnAdFailedToLoad += PrzeladujReklamePelnoekranowa;
                }
                else
                {
                    // No ad object exists yet, so one is created and loaded here.
                    WczytajReklamePelnoekranowa();
                }
            }

            if (jestReklamaNaPoziomie)
            {
                WczytajReklamePelnoekranowa();
            }
        }
        else
        {
            Debug.Log("Ten typ reklamy nie jest aktywny");
        }
    }

    void WczytajReklamePelnoekranowa()
    {
        if (reklamaPelnoekranowa != null)
        {
            // The previous interstitial is released before the field is overwritten with a new
            // one.
            reklamaPelnoekranowa.Destroy();
        }
        reklamaPelnoekranowa = new InterstitialAd (idReklamaPelnoekranowa);

        AdRequest request = new AdRequest.Builder().Build();

        reklamaPelnoekranowa.LoadAd(request);
    }

    /// <summary>
    /// The event-handler form of WczytajReklamePelnoekranowa, used as the OnAdFailedToLoad retry;
    /// the new ad object it builds has no handler until ZarzadzajReklamaPelnoekranowa attaches one
    /// again.
    /// </summary>
    void PrzeladujReklamePelnoekranowa (object sender, System.EventArgs args)
    {
        WczytajReklamePelnoekranowa();
    }

    public void PokazReklameZnagroda()
    {
        // With no video loaded nothing happens; otherwise the bonus panel is told to wait for the
        // reward before the ad opens.
        if (reklamaZnagroda.IsLoaded())
        {
            PanelBonus.ins.czekajNaNagrode = true;
            reklamaZnagroda.Show();
        }
    }

    public void LadujReklameZnagroda()
    {
        // Instance returns the shared rewarded-video object, so handlers attached earlier stay in
        // place across reloads.
        reklamaZnagroda = RewardBasedVideoAd.Instance;
        reklamaZnagroda.LoadAd(new AdRequest.Builder().Build(), idFilmZnagroda);
   }

    public void HandleOnAdLoaded(object sender, System.EventArgs args)
    {
        // Tells GameController that a rewarded video is ready.
        GameController.ins.bonusReklZalad = true;
    }


    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // Retries after a pause, so a device that stays offline does not ask again at once.
        Invoke("LadujReklameZnagroda", 30);
    }

    public void HandleOnAdOpening(object sender, System.EventArgs args)
    {
    }

    public void HandleOnAdStarted(object sender, System.EventArgs args)
    {
    }

    public void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        // Requests the next video as soon as one closes, so another is ready later.
        LadujReklameZnagroda();
    }

    public void HandleOnAdRewarded(object sender, Reward args)
    {
        // Granting the reward is left to ManagerReklamy.
        ManagerReklamy.ins.NagrodzGraczaZaFilm();
    }

    public void HandleOnAdLeavingApplication(object sender, System.EventArgs args)
    {
    }
}
