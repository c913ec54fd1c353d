using UnityEngine;

// The rewarded video's handler: when the video is finished it opens the crate that asked for it
// (crates.play_rewarded_now keeps its id in "rewarded_played"); "unsuscribe" detaches it before a scene load.
public class rewarded_ads : MonoBehaviour {

	public GameObject[] crates_home;    // the crates, by crate_id (0 left, 1 right)

	void OnEnable () {
		GoogleMobileAd.OnRewardedVideoFinished += OnRewardedVideoFinished;
	}

	void OnDisable () {
		unsuscribe();
	}

	void OnRewardedVideoFinished () {
		crates_home[PlayerPrefs.GetInt("rewarded_played")].SendMessage("ViewRewardedNow");
	}

	void unsuscribe () {
		GoogleMobileAd.OnRewardedVideoFinished -= OnRewardedVideoFinished;
	}
}
