/*
 * Sells a majols-priced item, priced in slot 4 of upgradesSignTap.upgradePricesArr, that adds
 * startup.earning multiplied by 86400 to the player's money. buy shows a yes/no popup and polls
 * the static answer flags about once per frame. A Yes on an affordable offer deducts majols,
 * credits money, saves and plays the money animation. When the player cannot afford it, the only
 * path leads to the tutorial hook in shopTextTap.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyClockUp : MonoBehaviour {

	private GameObject buySnd;

	private popUpMessage popUpMessageScript;
	private Text majolsText;
	private shopTextTap shopTextTapScript;

	void Start () {

		popUpMessageScript = GameObject.Find("Canvas/messageFrameImg").GetComponent<popUpMessage>();

		buySnd = GameObject.Find ("buySnd");
		majolsText = GameObject.Find ("Canvas/majolsText").GetComponent<Text> ();
		shopTextTapScript = GameObject.Find("upgradesAndShopScreen/shopText").GetComponent<shopTextTap>();

	}

	void Update () {

	}

	public void buy() {

		//if player has enough majols...
		if (startup.majols >= upgradesSignTap.upgradePricesArr[4]) {

			//pop up a question
			popUpMessageScript.popUp("Do you want to buy it?", 1);
			// The repeat rate is the frame time at the tap, so the answer is checked about once
			// per frame.
			InvokeRepeating("checkYesBtnPress", 0f, Time.deltaTime);

		}

		else {

			//pop up a question
			popUpMessageScript.popUp("You need more majols! Want to buy some?", 1);
			InvokeRepeating("checkYesBtnPress2", 0f, Time.deltaTime);

		}

	}

	void checkYesBtnPress() {

		if (yesBtnTap.yesBtnPressed) {

			yesBtnTap.yesBtnPressed = false;

			if (startup.sfxOn == 1) {
				buySnd.GetComponent<AudioSource>().Play();
			}

			// The price is cast to int before it is subtracted from the majols balance.
			startup.majols -= (int)upgradesSignTap.upgradePricesArr[4];
			majolsText.text = startup.majols.ToString ();

			// The credit uses the earning current at confirm time; e.g. an earning of 5 adds
			// 432000.
			startup.money += startup.earning*86400;
			// The money range is checked right after the credit and before the new amount is
			// saved.
			moneyFunctions.checkMoneyRangeIncrease();
		PlayerPrefs.SetString ("money", startup.money.ToString ());

			PlayerPrefs.SetInt ("majols", startup.majols);

			PlayerPrefs.Save ();

			//show money anim
			startup.dollarsAnim.transform.position = new Vector3 (transform.position.x + 0.35f, transform.position.y + 0.55f);
			startup.dollarsAnim.GetComponent<Animator> ().SetInteger ("animState", 1);

			// Stops every pending Invoke on this component, which ends the poll.
			CancelInvoke ();

		}

		//if No was pressed
		else {

			if (noBtnTap.noBtnPressed) {

				noBtnTap.noBtnPressed = false;

				//clear function
				CancelInvoke ();

			}

		}

	}

	/// <summary>
	/// Poll for the not-enough popup: Yes calls the tutorial hook and No only stops polling; majols
	/// are never changed here.
	/// </summary>
	void checkYesBtnPress2() {

		if (yesBtnTap.yesBtnPressed) {
			
			yesBtnTap.yesBtnPressed = false;

			//Do tutorial stuff IF NEEDED
			shopTextTapScript.thingToDoForTutorial();

			//clear function
			CancelInvoke ();

		}

		//if No was pressed
		else {

			if (noBtnTap.noBtnPressed) {

				noBtnTap.noBtnPressed = false;

				//clear function
				CancelInvoke ();

			}

		}

	}

}
