// Stand-in for the GoogleMobileAd ad service (not its code). No ad is fetched or shown: a request
// raises the service's events at once, as if the ad had been loaded, shown and closed.
using System;

public static class GoogleMobileAd
{
    public static event Action OnInterstitialLoaded;
    public static event Action OnInterstitialOpened;
    public static event Action OnInterstitialClosed;
    public static event Action OnRewardedVideoFinished;

    public static void LoadInterstitialAd() => OnInterstitialLoaded?.Invoke();

    public static void ShowInterstitialAd()
    {
        OnInterstitialOpened?.Invoke();
        OnInterstitialClosed?.Invoke();
    }

    public static void ShowRewardedVideo() => OnRewardedVideoFinished?.Invoke();
}
