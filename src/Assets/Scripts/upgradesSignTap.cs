using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads upgrade prices and price ranges from PlayerPrefs into two static seven-slot arrays and
/// opens the upgrades screen from the home screen. Only the first four slots have price labels.
/// GoToUpgradesScreen records screen 3 for the back arrow, plays a sound when sfx is on, and swaps
/// the home screen for the listed objects. It then refreshes the four labels and logs the screen
/// view.
/// </summary>
public class upgradesSignTap : MonoBehaviour {
	
	private GameObject door_lock;
	public static long[] upgradePricesArr = new long[7];
	public static int[] upgradePricesRanges = new int[7];
	public Text[] upgradesTexts;
	private List<GameObject> GameObjectsToHide = new List<GameObject>();
	public List<GameObject> GameObjectsToShow = new List<GameObject>();


	// Use this for initialization
	void Start () {

		door_lock = GameObject.Find("door_lockSnd");
		GameObjectsToHide.Add (GameObject.Find ("homescreen"));
		
		for (int i = 0; i < upgradePricesArr.Length; i++) {
			// Prices are stored as strings and default to 100000. Slots 4, 5 and 6 are then set to
			// 10, 25 and 50, whatever was saved for them.
			upgradePricesArr[i] = PlayerPrefs.HasKey("upgradePrice"+i) ? Convert.ToInt64(PlayerPrefs.GetString("upgradePrice"+i)) : 100000;
			if (i == 4) {
				upgradePricesArr[i] = 10;
			} else if (i == 5) {
				upgradePricesArr[i] = 25;
			} else if (i == 6) {
				upgradePricesArr[i] = 50;
			}
			// Ranges are also read as strings and default to 1.
			upgradePricesRanges[i] = PlayerPrefs.HasKey("upgradePriceRange"+i) ? Convert.ToInt32(PlayerPrefs.GetString("upgradePriceRange"+i)) : 1;
			if (i < 4) {
				// upgradesTexts needs at least four entries, and both this loop and
				// GoToUpgradesScreen index them.
				upgradesTexts[i].text = "BUY FOR: "+calculatePrice.checkUpgradePrice (upgradePricesArr [i], upgradePricesRanges [i]);
			}
		}
	}
	
	public void GoToUpgradesScreen () {

		goBackArrow.whichScreen = 3;
		
		if (startup.sfxOn == 1) {
			door_lock.GetComponent<AudioSource>().Play ();
		}
		
		hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow);
		
		for (int i = 0; i < 4; i++) {
			upgradesTexts[i].text = "BUY FOR: "+calculatePrice.checkUpgradePrice (upgradePricesArr [i], upgradePricesRanges [i]);
		}

		GoogleAnalyticsV4 googleAnalytics = GameObject.Find ("GAv4").GetComponent<GoogleAnalyticsV4> ();
		googleAnalytics.LogScreen ("Upgrades Screen");
	}
}
