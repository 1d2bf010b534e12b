using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class AppodealInitializer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Combined flags enable rewarded video and interstitial ads together.
		Appodeal.initialize("YOUR_APPODEAL_APP_KEY", Appodeal.REWARDED_VIDEO | Appodeal.INTERSTITIAL);


	}
	
	// Update is called once per frame
	void Update () {
		DontDestroyOnLoad(gameObject);
	
	}
}
