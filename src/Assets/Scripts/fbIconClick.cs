/*
 * Opens the game's Facebook page when this object is clicked, logs the click as a screen view in
 * Google Analytics, and grants a one-time money reward. The reward coroutine starts only while
 * startup.clickedOnFB is 0, and it stores the flag in PlayerPrefs. The amount depends on
 * startup.moneyRange. Afterwards the money label and money range are refreshed through checkUnits
 * and moneyFunctions.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class fbIconClick : MonoBehaviour {
	
	private Text moneyText;
	GoogleAnalyticsV4 googleAnalytics;
	private popUpMessage popUpMessageScript;

	// Use this for initialization
	void Start () {
		// rewardForFB uses this reference, so Start must have run before a reward finishes its
		// wait.
		popUpMessageScript = GameObject.Find ("Canvas/messageFrameImg").GetComponent<popUpMessage> ();
	}

	void OnMouseDown () {
		
		googleAnalytics = GameObject.Find ("GAv4").GetComponent<GoogleAnalyticsV4> ();
		googleAnalytics.LogScreen ("Facebook Click");
		
		Application.OpenURL("https://www.facebook.com/examplegames");
		
		if (startup.clickedOnFB == 0) {
			StartCoroutine (rewardForFB ());
		}
	}
	
	IEnumerator rewardForFB () {
		
		// The flag is set before the yield, so clicks during the 0.5 second wait see 1 and do not
		// start a second reward.
		startup.clickedOnFB = 1;
		yield return new WaitForSeconds (0.5f);

		PlayerPrefs.SetInt ("clickedOnFB", 1);

		// Range 1 adds a flat 200000. Ranges 2 to 9 pass the same base amount with the range to
		// calculatePrice.checkPricePop, and the message names that range's unit. Any other range
		// adds nothing and shows no message, but the flag is still saved.
		switch (startup.moneyRange) {
		case 1:
			startup.money += 200000;
			popUpMessageScript.popUp ("You received 200.00 K$!", 0);
			break;
		case 2:
			startup.money += calculatePrice.checkPricePop (10000000000,2);
			popUpMessageScript.popUp ("You received 10.00 T$!", 0);
			break;
		case 3:
			startup.money += calculatePrice.checkPricePop (10000000000, 3);
			popUpMessageScript.popUp ("You received 10.00 Q$!", 0);
			break;
		case 4:
			startup.money += calculatePrice.checkPricePop (10000000000, 4);
			popUpMessageScript.popUp ("You received 10.00 QU$!", 0);
			break;
		case 5:
			startup.money += calculatePrice.checkPricePop (10000000000, 5);
			popUpMessageScript.popUp ("You received 10.00 S$!", 0);
			break;
		case 6:
			startup.money += calculatePrice.checkPricePop (10000000000, 6);
			popUpMessageScript.popUp ("You received 10.00 SEP$!", 0);
			break;
		case 7:
			startup.money += calculatePrice.checkPricePop (10000000000, 7);
			popUpMessageScript.popUp ("You received 10.00 O$!", 0);
			break;
		case 8:
			startup.money += calculatePrice.checkPricePop (10000000000, 8);
			popUpMessageScript.popUp ("You received 10.00 N$!", 0);
			break;
		case 9:
			startup.money += calculatePrice.checkPricePop (10000000000, 9);
			popUpMessageScript.popUp ("You received 10.00 D$!", 0);
			break;
		}
		
		// This is set after popUp has run; popDown later sets the size back to 48.
		popUpMessageScript.messageText.fontSize = 44;
		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text>();
		checkUnits.checkUnitChange (moneyText);
		moneyFunctions.checkMoneyRangeIncrease ();

	}
}
