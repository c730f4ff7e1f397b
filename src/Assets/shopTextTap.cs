/*
 * Runs the shop tab of the upgrades screen. A tap opens it through the same three-animator state
 * exchange used by the other two tabs, hides their lists, shows the shop and fills the product
 * price labels from purchaser's localized strings; thingToDoForTutorial opens it directly from
 * other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopTextTap : MonoBehaviour {
	public upgradesTextTap upgradesTextScript;
	public aspectTextTap aspectTextScript;
	public Text[] productsPricesTexts;
	public GameObject GameObjectsToShow;
	public int state;

	void Start() {
	}

	void OnMouseDown() {
		state = GetComponent<Animator>().GetInteger("shopTextState");
		if (state == 0 || state == 2) {
			GetComponent<Animator>().SetInteger("shopTextState", 1);
			state = 1;
			upgradesTextScript.GetComponent<Animator>().SetInteger("upgradesTextState", 1);
			upgradesTextScript.state = 1;
			aspectTextScript.GetComponent<Animator>().SetInteger("aspectTextState", 2);
			aspectTextScript.state = 2;
			hideUpgrades();
			hideAspect();
			openShop();
		} else if (state == 1) {
			// Closes only while open and when another tab claims to be active; otherwise the tap
			// just refreshes prices and logs.
			if (aspectTextScript.GetComponent<Animator>().GetInteger("aspectTextState") == 1 || upgradesTextScript.GetComponent<Animator>().GetInteger("upgradesTextState") == 2) {
				GetComponent<Animator>().SetInteger("shopTextState", 2);
				state = 0;
			}
		}

		writeLocalizedPrices();

		GoogleAnalyticsV4 GAv4 = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
		GAv4.LogScreen("Shop Screen");
	}

	void hideUpgrades() {
		if (GameObject.Find("Canvas/upgrades ScrollRect")) {
			GameObject.Find("Canvas/upgrades ScrollRect").SetActive(false);
		}
	}

	void hideAspect() {
		if (GameObject.Find("Canvas/aspect ScrollRect")) {
			GameObject.Find("Canvas/aspect ScrollRect").SetActive(false);
		}
	}

	public void openShop() {
		GameObjectsToShow.SetActive(true);
	}

	void writeLocalizedPrices() {
		for (int i = 0; i < productsPricesTexts.Length; i++) {
			// Index i of purchaser.localizedPricesStrings must match label i, and that array must
			// be at least as long as productsPricesTexts.
			productsPricesTexts[i].text = purchaser.localizedPricesStrings[i];
		}
	}

	/// <summary>
	/// Unlike OnMouseDown it always opens, with no toggle, price refresh or analytics.
	/// </summary>
	public void thingToDoForTutorial() {
		GetComponent<Animator>().SetInteger("shopTextState", 1);
		state = 1;
		upgradesTextScript.GetComponent<Animator>().SetInteger("upgradesTextState", 1);
		upgradesTextScript.state = 1;
		aspectTextScript.GetComponent<Animator>().SetInteger("aspectTextState", 2);
		aspectTextScript.state = 2;
		hideUpgrades();
		hideAspect();
		openShop();
	}
}
