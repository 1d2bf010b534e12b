using UnityEngine;
using AppodealAds.Unity.Api;


public class reklama : MonoBehaviour, IRewardedVideoAdListener
{
	bool adv;
	int rnd;
	void Start ()
	{
		Appodeal.setRewardedVideoCallbacks (this);
	}
void Update ()
	{

		// adv makes this show at most one ad per scene load.
		if (!adv) {
			// The upper bound is exclusive, so rnd is 1, 2 or 3: one chance in three for a
			// rewarded video.
			rnd = Random.Range (1, 4);
			if (rnd == 1) {
				if (Appodeal.isLoaded (Appodeal.REWARDED_VIDEO)) {
					Appodeal.show (Appodeal.REWARDED_VIDEO);
					adv = true;

				}
			}
			if (rnd > 1) {
				
					if (Appodeal.show (Appodeal.INTERSTITIAL))
						adv = true;
				


			}
		} 
	}
	/// <summary>
	/// Each finished video adds 20 coins to the shared garage total.
	/// </summary>
	public void OnVideoFinished() {
		garageScript.money+=20;
		PlayerPrefs.SetInt("AllMoney",garageScript.money);

	}

}
