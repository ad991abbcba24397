/*
 * Shows a small banner while this object is enabled and hides it when it is disabled, but only
 * when typMalyBaner is set. AdMobManagaer handles the banner if ManagerReklamy.ins.Operator is
 * googleAds; otherwise UnityAdsManager does.
 */
using UnityEngine;
using UnityEngine.UI;

public class Reklama : MonoBehaviour
{
    [Header("TYP REKLAMY")]
    public bool typMalyBaner;

    [Header("POZYCJA BANERU")]
    public bool naGorze;

    private void OnEnable()
    {
        WyswietlReklame(true);
    }

    private void OnDisable()
    {
        WyswietlReklame(false);
    }

    private void WyswietlReklame(bool wyswietl)
    {
        // The operator is compared by its string form, so any other value takes the Unity Ads
        // path.
        bool googleAdsSDK = ManagerReklamy.ins.Operator.ToString() == "googleAds";

        if (wyswietl)
        {
            if (typMalyBaner)
            {
                if (googleAdsSDK)
                {
                    AdMobManagaer.ins.PokazMalyBaner();
                }
                else
                {
                    UnityAdsManager.ins.PokazMalyBaner();
                }
            }
        }
        else
        {
            if (typMalyBaner)
            {
                if (googleAdsSDK)
                {
                    AdMobManagaer.ins.UkryjMalyBaner();
                }
                else
                {
                    UnityAdsManager.ins.UkryjMalyBaner();
                }
            }
        }
    }
}
