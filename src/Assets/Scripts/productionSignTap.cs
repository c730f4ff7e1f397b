/*
 * Switches from the home screen to the production category screen, playing the door sound when
 * sound effects are on and refreshing the category texts.
 */
using UnityEngine;
using System.Collections.Generic;

public class productionSignTap : MonoBehaviour {
	private GameObject door_lock;
	private List<GameObject> GameObjectsToHide = new List<GameObject>();
	public List<GameObject> GameObjectsToShow = new List<GameObject>();
	
	// Use this for initialization
	void Start () {
		door_lock = GameObject.Find("door_lockSnd");
		GameObjectsToHide.Add(GameObject.Find("homescreen"));
	}
	
	public void GoToProductionScreen () {
		goBackArrow.whichScreen = 1;
		if (startup.sfxOn == 1) {
			door_lock.GetComponent<AudioSource>().Play();
		}
		hideAndShowObjects.hideShow(GameObjectsToHide, GameObjectsToShow);
		// Runs after hideShow, so the texts update on objects that are already shown.
		goBackArrow.updateCategoryTexts();
		GoogleAnalyticsV4 googleAnalytics = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
		googleAnalytics.LogScreen("Production Category Selection Screen");
	}
}
