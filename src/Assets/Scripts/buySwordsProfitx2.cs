/*
 * Doubles sword production each time the upgrade whose price sits in slot 0 of upgradesSignTap is
 * bought. buy checks that the player can pay in both amount and range, takes the money, multiplies
 * the stored price by seven for the next purchase and rescales it if that moves it to a new range,
 * and doubles the sword category's earning and each sword shop's earning. It then rebuilds the
 * total earning, saves every changed value and starts the dollars animation over the button. All
 * this state lives in static fields on startup and upgradesSignTap, so other screens read the new
 * prices and earnings at once.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class buySwordsProfitx2 : MonoBehaviour {

	private GameObject buySnd;
	public Text priceText;
	private Text earningText;
	private Text swordshop1EarningText;
	private Text swordshop2EarningText;
	private Text swordshop3EarningText;

	void Start () {

		buySnd = GameObject.Find ("buySnd");

		earningText = GameObject.Find ("Canvas/earningText").GetComponent<Text> ();
		swordshop1EarningText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/woodenSwordsEarning").GetComponent<Text>();
		swordshop2EarningText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/copperSwordsEarning").GetComponent<Text>();
		swordshop3EarningText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/steelSwordsEarning").GetComponent<Text>();

	}

	public void buy() {

		// This figure from checkUpgradePricePop is the one compared and subtracted; the shown
		// price text is built separately with checkUpgradePrice.
		long itemPrice = calculatePrice.checkUpgradePricePop (upgradesSignTap.upgradePricesArr[0], upgradesSignTap.upgradePricesRanges[0]);

		// Both must hold: the plain amount against the price, and the money's range against the
		// price's range.
		if (startup.money >= itemPrice && startup.moneyRange >= upgradesSignTap.upgradePricesRanges[0]) {

			if (startup.sfxOn == 1) {
				buySnd.GetComponent<AudioSource>().Play();
			}
		
			//lower the money needed
			startup.money -= itemPrice;

			//check and change the range if needed
			moneyFunctions.checkMoneyRangeDecrease(upgradesSignTap.upgradePricesRanges[0]);

			//raise the price
			upgradesSignTap.upgradePricesArr[0] *= 7;
			// The text shows the raised price but is set before the range change that follows.
			priceText.text = "BUY FOR: "+ calculatePrice.checkUpgradePrice(upgradesSignTap.upgradePricesArr[0], upgradesSignTap.upgradePricesRanges[0]);

			//change the ranges if needed
			upgradesSignTap.upgradePricesRanges[0] += startup.rangesToAdd;

			//make sure the new upgradePrice doesn't exceed what it should
			if(startup.rangesToAdd == 1) {
				//make a list out of the chars and delete the last 3 ones, for example turning 15000 into 15 (a normal string)
				List<char> digitsList = new List<char>(upgradesSignTap.upgradePricesArr[0].ToString().ToCharArray());
				// One range step is a factor of a thousand, so three digits are dropped: a price
				// of 2000 times 7 is 14000, which becomes 14 in the next range.
				for(int i = 1;i<=3; i++) {
					digitsList.RemoveAt(digitsList.Count-1);
				}
				upgradesSignTap.upgradePricesArr[0] = Convert.ToInt64(new string(digitsList.ToArray()));

			}

			// Cleared so that the earning-range checks below count only their own steps, which are
			// then added to swordEarningRange.
			startup.rangesToAdd = 0;

			//multiply production by 2!
			startup.swordEarning *= 2;

			// The shops' own earnings are doubled with the category total so that the shop texts
			// refreshed next agree with it.
			startup.swordshop1earning *= 2;
			startup.swordshop2earning *= 2;
			startup.swordshop3earning *= 2;

			checkUnits.productionUnitsCheck(startup.swordshop1earning, swordshop1EarningText);
			checkUnits.productionUnitsCheck(startup.swordshop2earning, swordshop2EarningText);
			checkUnits.productionUnitsCheck(startup.swordshop3earning, swordshop3EarningText);

			// The fixed values are doubled too and saved with the earnings.
			startup.swordshop1fixedvalue *= 2;
			startup.swordshop2fixedvalue *= 2;
			startup.swordshop3fixedvalue *= 2;

			// The total is always the sum of the four categories, stored as a string because it is
			// a long.
			startup.earning = startup.swordEarning + startup.bowEarning + startup.staffEarning + startup.potionEarning;
			PlayerPrefs.SetString ("earning", startup.earning.ToString ());

			//check and change the range if needed
			checkRanges.checkEarningRangeIncrease();

			checkUnits.earningUnitsCheck (earningText);

			//check and change the range if needed (second part)
			checkRanges.checkCategoryEarningRangeIncrease(ref startup.swordEarning, startup.swordEarningRange);

			// Whatever range steps the category check left in rangesToAdd are moved into
			// swordEarningRange, then the counter is cleared again.
			startup.swordEarningRange += startup.rangesToAdd;
			startup.rangesToAdd = 0;

			PlayerPrefs.SetString ("swordEarning", startup.swordEarning.ToString ());
			PlayerPrefs.SetInt ("swordEarningRange", startup.swordEarningRange);
			PlayerPrefs.SetString ("upgradePrice0", upgradesSignTap.upgradePricesArr[0].ToString());
			PlayerPrefs.SetString ("upgradePriceRange0", upgradesSignTap.upgradePricesRanges[0].ToString());

			PlayerPrefs.SetString ("swordshop1earning", startup.swordshop1earning.ToString ());
			PlayerPrefs.SetString ("swordshop2earning", startup.swordshop2earning.ToString ());
			PlayerPrefs.SetString ("swordshop3earning", startup.swordshop3earning.ToString ());

			PlayerPrefs.SetInt ("swordshop1fixedvalue", startup.swordshop1fixedvalue);
			PlayerPrefs.SetInt ("swordshop2fixedvalue", startup.swordshop2fixedvalue);
			PlayerPrefs.SetInt ("swordshop3fixedvalue", startup.swordshop3fixedvalue);

			// Written out once, after every key has been set.
			PlayerPrefs.Save ();

			//show money anim
			startup.dollarsAnim.transform.position = new Vector3 (transform.position.x + 0.35f, transform.position.y + 0.55f);
			// Setting animState to 1 starts the clip; its events later call onAnimEnd and then
			// backToIdleState on the animation's object.
			startup.dollarsAnim.GetComponent<Animator> ().SetInteger ("animState", 1);

		}

	}

}
