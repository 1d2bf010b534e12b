/*
 * Coin pickup that reloads the saved money total, adds 10 when the Player touches it, saves it,
 * then hides itself.
 */
using UnityEngine;

public class coins : MonoBehaviour {

	void Start () {
		garageScript.money = PlayerPrefs.GetInt ("AllMoney");
	
	}

	void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "Player") {
			audio.Play ();
			garageScript.money += 10;
			// Saved at once, so the next coin's Start reload keeps this pickup.
			PlayerPrefs.SetInt("AllMoney",garageScript.money);
			gameObject.SetActive (false);
		}
	}
	
	
}
