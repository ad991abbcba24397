// Stand-in for the two ad SDKs the scripts call: GoogleMobileAds.Api (AdMob) and Unity Ads
// (UnityEngine.Advertisements, UnityEngine.Monetization). Ad services are not rebuilt: nothing is
// fetched or shown; each call prints what a phone would show, loads complete on a later frame,
// placements are ready a frame after Initialize and a rewarded ad is always watched to the end.
using System;
using StandIn;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Engine.Print("AdMob: SDK initialised" + (appId == null ? "" : " for " + appId));
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class BannerView
    {
        bool visible = true;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request)
        {
            Engine.Print("AdMob banner: loading");
            Engine.Later(() => Engine.Print("AdMob banner: loaded"));
        }

        public void Show()
        {
            visible = true;
            Engine.Print("AdMob banner: shown");
        }

        public void Hide()
        {
            if (visible) Engine.Print("AdMob banner: hidden");
            visible = false;
        }

        public void Destroy() => Engine.Print("AdMob banner: destroyed");
    }

    public class InterstitialAd
    {
        bool loaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            Engine.Print("AdMob interstitial: loading");
            // Loading always succeeds here, so OnAdFailedToLoad is never raised; AdMob can fail to
            // fill a request.
            Engine.Later(() => { loaded = true; Engine.Print("AdMob interstitial: loaded"); });
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            Engine.Print("AdMob interstitial: shown");
        }

        public void Destroy() => Engine.Print("AdMob interstitial: destroyed");
    }

    public class RewardBasedVideoAd
    {
        internal static RewardBasedVideoAd instance;
        public static RewardBasedVideoAd Instance => instance ??= new RewardBasedVideoAd();

        bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Engine.Print("AdMob rewarded ad: loading");
            Engine.Later(() =>
            {
                loaded = true;
                Engine.Print("AdMob rewarded ad: loaded");
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            Engine.Print("AdMob rewarded ad: shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            Engine.Later(() =>
            {
                Engine.Print("AdMob rewarded ad: watched to the end");
                // The reward is fixed at type "reward" and amount 1 and is always granted; AdMob
                // grants the reward set for the ad unit, and only when the user watches to the
                // end.
                OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            });
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static int readyFrame = int.MaxValue;

        public static void Initialize(string gameId, bool testMode)
        {
            Engine.Print("Unity Ads: Advertisement initialised" + (testMode ? " in test mode" : ""));
            readyFrame = Engine.Frames + 1;
        }

        /// <summary>
        /// Any placement, known or not, is ready from the frame after Initialize; Unity Ads reports
        /// readiness per placement, depending on fill.
        /// </summary>
        public static bool IsReady(string placementId) => Engine.Frames >= readyFrame;

        public static class Banner
        {
            public static void Show(string placementId) => Engine.Print("Unity Ads banner: shown (" + placementId + ")");
            public static void Hide(bool destroy) => Engine.Print("Unity Ads banner: hidden");
        }
    }
}

namespace UnityEngine.Monetization
{
    public enum ShowResult { Failed, Skipped, Finished }

    public delegate void ShowAdFinishCallback(ShowResult finishState);

    public static class Monetization
    {
        internal static int readyFrame = int.MaxValue;

        public static void Initialize(string gameId, bool testMode)
        {
            Engine.Print("Unity Ads: Monetization initialised" + (testMode ? " in test mode" : ""));
            readyFrame = Engine.Frames + 1;
        }

        public static bool IsReady(string placementId) => Engine.Frames >= readyFrame;

        public static PlacementContent GetPlacementContent(string placementId) => new ShowAdPlacementContent(placementId);
    }

    public class PlacementContent
    {
        internal readonly string placementId;
        internal PlacementContent(string placementId) { this.placementId = placementId; }
    }

    public class ShowAdPlacementContent : PlacementContent
    {
        internal ShowAdPlacementContent(string placementId) : base(placementId) { }

        public void Show() => Engine.Print("Unity Ads: " + placementId + " shown");

        public void Show(ShowAdFinishCallback finishCallback)
        {
            Show();
            Engine.Later(() =>
            {
                Engine.Print("Unity Ads: " + placementId + " finished");
                // The result is always Finished, whereas Unity Ads can also report Skipped or
                // Failed.
                finishCallback(ShowResult.Finished);
            });
        }
    }
}
