// Stand-in for the ad networks (interstitial and rewarded ads): no ad is served here and no reward
// is granted. Each call prints one line naming it.
using System;

public class AdManager
{
    public static AdManager instance = new AdManager();

    public void ShowInterstitialAd()
    {
        Shown("ShowInterstitialAd");
    }

    public void ShowUnityAd_InterstitialAd()
    {
        Shown("ShowUnityAd_InterstitialAd");
    }

    public void ShowInterstitialAd_UnityAd()
    {
        Shown("ShowInterstitialAd_UnityAd");
    }

    public void ShowRewardedAd_Admob_Unity()
    {
        Shown("ShowRewardedAd_Admob_Unity");
    }

    public void ShowRewardedAd_Unity_Admob()
    {
        Shown("ShowRewardedAd_Unity_Admob");
    }

    static void Shown(string call)
    {
        Console.WriteLine("AdManager." + call + ": no ad is served here");
    }
}
