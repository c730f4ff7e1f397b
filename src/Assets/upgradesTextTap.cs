/*
 * When tapped while its Animator reports it unselected (1), this tab sets its own parameter and
 * state to 2, sets the shop and aspect tabs' Animator parameters and state fields to 2 as well,
 * hides the shop and aspect scroll panels, and shows GameObjectsToShow.
 */
using UnityEngine;
using UnityEngine.UI;

public class upgradesTextTap : MonoBehaviour {

	public shopTextTap shopTextScript;
	public aspectTextTap aspectTextScript;

	public GameObject GameObjectsToShow;

	// 2 is selected, 1 is not
	public int state;

	void OnMouseDown() {

		state = GetComponent<Animator>().GetInteger("upgradesTextState");

		if (state == 1) {
			GetComponent<Animator>().SetInteger("upgradesTextState", 2);
			state = 2;

			shopTextScript.GetComponent<Animator>().SetInteger("shopTextState", 2);
			shopTextScript.state = 2;

			aspectTextScript.GetComponent<Animator>().SetInteger("aspectTextState", 2);
			aspectTextScript.state = 2;

			hideShop();
			hideAspect();
			openUpgrades();
		}

		// This runs on every tap, including a tap on a tab that is already selected.
		GoogleAnalyticsV4 GAv4 = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
		GAv4.LogScreen("Upgrades Screen");
	}

	void hideShop() {
		if (GameObject.Find("Canvas/shop ScrollRect")) {
			GameObject.Find("Canvas/shop ScrollRect").SetActive(false);
		}
	}

	void hideAspect() {
		if (GameObject.Find("Canvas/aspect ScrollRect")) {
			GameObject.Find("Canvas/aspect ScrollRect").SetActive(false);
		}
	}

	void openUpgrades() {
		GameObjectsToShow.SetActive(true);
	}
}
