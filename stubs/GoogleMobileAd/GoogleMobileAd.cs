// Stand-in for the GoogleMobileAd ad service (not its code). No ad is fetched or shown: with a network
// (Application.internetReachability) a request raises the service's events at once, as if the ad had
// been loaded, shown and closed; without one, or when the host says the network has no interstitial
// to give (noInterstitial), nothing comes.
using System;
using UnityEngine;

public static class GoogleMobileAd
{
    public static event Action OnInterstitialLoaded;
    public static event Action OnInterstitialOpened;
    public static event Action OnInterstitialClosed;
    public static event Action OnRewardedVideoFinished;

    /// <summary>Host side: the ad network has no interstitial to give.</summary>
    public static bool noInterstitial;

    static bool Online => Application.internetReachability != NetworkReachability.NotReachable;

    public static void LoadInterstitialAd()
    {
        if (Online && !noInterstitial) OnInterstitialLoaded?.Invoke();
    }

    public static void ShowInterstitialAd()
    {
        if (!Online || noInterstitial) return;
        OnInterstitialOpened?.Invoke();
        OnInterstitialClosed?.Invoke();
    }

    public static void ShowRewardedVideo()
    {
        if (Online) OnRewardedVideoFinished?.Invoke();
    }
}
