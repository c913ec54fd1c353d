/*
 * Loads an interstitial each time this object is enabled and turns the ad service's events into
 * two static flags: ad ready here, ad closed on CHOOSE_MISSION.
 */
using UnityEngine;

// The interstitial ad's handler: follows the ad service's events for CHOOSE_MISSION.
public class instersticial_ads : MonoBehaviour {

	public static bool instersticial_loaded;

	void OnEnable () {
		// Cleared first, so only a load from this enable counts.
		instersticial_loaded = false;
		GoogleMobileAd.OnInterstitialLoaded += OnInterstitialLoaded;
		GoogleMobileAd.OnInterstitialClosed += OnInterstitialClosed;
		GoogleMobileAd.LoadInterstitialAd();
	}

	void OnDisable () {
		GoogleMobileAd.OnInterstitialLoaded -= OnInterstitialLoaded;
		GoogleMobileAd.OnInterstitialClosed -= OnInterstitialClosed;
	}

	void OnInterstitialLoaded () { instersticial_loaded = true; }

	void OnInterstitialClosed () { CHOOSE_MISSION.intersticial_closed = true; }
}
