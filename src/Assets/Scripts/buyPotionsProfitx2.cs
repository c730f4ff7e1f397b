/*
 * Buys a money-priced upgrade that doubles potion earnings, priced through slot 3 of
 * upgradesSignTap's price and price-range arrays. buy checks both the number and the range of
 * startup.money against the price, then charges it. The price is raised sevenfold and its range
 * settled through startup.rangesToAdd. The potion category and its three shops are then doubled,
 * the totals and labels refreshed and the results saved to PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class buyPotionsProfitx2 : MonoBehaviour {

	private GameObject buySnd;
	/// <summary>
	/// Not found in Start, so it has to be linked to the price label in the scene.
	/// </summary>
	public Text priceText;
	private Text earningText;
	private Text potionshop1EarningText;
	private Text potionshop2EarningText;
	private Text potionshop3EarningText;

	void Start () {

		buySnd = GameObject.Find ("buySnd");

		earningText = GameObject.Find ("Canvas/earningText").GetComponent<Text> ();
		potionshop1EarningText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/smallHPpotionsEarning").GetComponent<Text>();
		potionshop2EarningText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/mediumHPpotionsEarning").GetComponent<Text>();
		potionshop3EarningText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/largeHPpotionsEarning").GetComponent<Text>();

	}

	public void buy() {

		// The amount charged is derived from the stored number and its range for slot 3.
		long itemPrice = calculatePrice.checkUpgradePricePop (upgradesSignTap.upgradePricesArr[3], upgradesSignTap.upgradePricesRanges[3]);

		// The purchase needs both a large enough amount and a large enough money range; otherwise
		// nothing happens.
		if (startup.money >= itemPrice && startup.moneyRange >= upgradesSignTap.upgradePricesRanges[3]) {

			if (startup.sfxOn == 1) {
				buySnd.GetComponent<AudioSource>().Play();
			}

			//lower the money needed
			startup.money -= itemPrice;

			//check and change the range if needed
			moneyFunctions.checkMoneyRangeDecrease(upgradesSignTap.upgradePricesRanges[3]);

			//raise the price
			upgradesSignTap.upgradePricesArr[3] *= 7;
			// The label is formatted from the raised price before the range below is updated.
			priceText.text = "BUY FOR: "+ calculatePrice.checkUpgradePrice(upgradesSignTap.upgradePricesArr[3], upgradesSignTap.upgradePricesRanges[3]);

			//change the ranges if needed
			upgradesSignTap.upgradePricesRanges[3] += startup.rangesToAdd;

			//make sure the new upgradePrice doesn't exceed what it should
			if(startup.rangesToAdd == 1) {
				//make a list out of the chars and delete the last 3 ones, for example turning 15000 into 15 (a normal string)
				List<char> digitsList = new List<char>(upgradesSignTap.upgradePricesArr[3].ToString().ToCharArray());
				// Removes three trailing characters when the range steps up; e.g. 5000 × 7 = 35000
				// turns into "35", stored as 35.
				for(int i = 1;i<=3; i++) {
					digitsList.RemoveAt(digitsList.Count-1);
				}
				upgradesSignTap.upgradePricesArr[3] = Convert.ToInt64(new string(digitsList.ToArray()));

			}

			// rangesToAdd is shared and zeroed after use, so the category check below starts from
			// 0.
			startup.rangesToAdd = 0;

			//multiply production by 2!
			startup.potionEarning *= 2;

			// The three potion shops are doubled along with the category total, and their labels
			// redrawn.
			startup.potionshop1earning *= 2;
			startup.potionshop2earning *= 2;
			startup.potionshop3earning *= 2;

			checkUnits.productionUnitsCheck(startup.potionshop1earning, potionshop1EarningText);
			checkUnits.productionUnitsCheck(startup.potionshop2earning, potionshop2EarningText);
			checkUnits.productionUnitsCheck(startup.potionshop3earning, potionshop3EarningText);

			// Fixed values are doubled too and saved with SetInt, so they must stay within int.
			startup.potionshop1fixedvalue *= 2;
			startup.potionshop2fixedvalue *= 2;
			startup.potionshop3fixedvalue *= 2;

			// The total earning is rebuilt from all four categories so that it includes the
			// doubled potions.
			startup.earning = startup.swordEarning + startup.bowEarning + startup.staffEarning + startup.potionEarning;
			PlayerPrefs.SetString ("earning", startup.earning.ToString ());

			//check and change the range if needed
			checkRanges.checkEarningRangeIncrease();

			checkUnits.earningUnitsCheck (earningText);

			//check and change the range if needed (second part)
			checkRanges.checkCategoryEarningRangeIncrease(ref startup.potionEarning, startup.potionEarningRange);

			// The category check may change potionEarning through ref; any step it leaves in
			// rangesToAdd is added to potionEarningRange here.
			startup.potionEarningRange += startup.rangesToAdd;
			startup.rangesToAdd = 0;

			PlayerPrefs.SetString ("potionEarning", startup.potionEarning.ToString ());
			PlayerPrefs.SetInt ("potionEarningRange", startup.potionEarningRange);
			// Slot 3's price and range are stored as strings under keys ending in 3.
			PlayerPrefs.SetString ("upgradePrice3", upgradesSignTap.upgradePricesArr[3].ToString());
			PlayerPrefs.SetString ("upgradePriceRange3", upgradesSignTap.upgradePricesRanges[3].ToString());

			PlayerPrefs.SetString ("potionshop1earning", startup.potionshop1earning.ToString ());
			PlayerPrefs.SetString ("potionshop2earning", startup.potionshop2earning.ToString ());
			PlayerPrefs.SetString ("potionshop3earning", startup.potionshop3earning.ToString ());

			PlayerPrefs.SetInt ("potionshop1fixedvalue", startup.potionshop1fixedvalue);
			PlayerPrefs.SetInt ("potionshop2fixedvalue", startup.potionshop2fixedvalue);
			PlayerPrefs.SetInt ("potionshop3fixedvalue", startup.potionshop3fixedvalue);

			// One Save call after every Set writes them to disk together.
			PlayerPrefs.Save ();

			//show money anim
			startup.dollarsAnim.transform.position = new Vector3 (transform.position.x + 0.35f, transform.position.y + 0.55f);
			// The animation is placed at an offset from this button and started by setting
			// animState to 1.
			startup.dollarsAnim.GetComponent<Animator> ().SetInteger ("animState", 1);

		}

	}

}
