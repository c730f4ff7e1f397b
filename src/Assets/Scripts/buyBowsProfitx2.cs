/*
 * Buys a money-priced upgrade that doubles bow earnings, using slot 1 of upgradesSignTap's price
 * and price-range arrays. Each price is a number paired with a range, and buy checks both parts
 * against startup.money and startup.moneyRange before charging. After payment the price grows
 * sevenfold and the range is settled through startup.rangesToAdd. The bow category and its three
 * shops are then doubled, the totals and texts refreshed and everything saved.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class buyBowsProfitx2 : MonoBehaviour {

	private GameObject buySnd;
	/// <summary>
	/// Not looked up in Start, so it must be linked to the price label in the scene.
	/// </summary>
	public Text priceText;
	private Text earningText;
	private Text bowshop1EarningText;
	private Text bowshop2EarningText;
	private Text bowshop3EarningText;

	void Start () {

		buySnd = GameObject.Find ("buySnd");

		earningText = GameObject.Find ("Canvas/earningText").GetComponent<Text> ();
		bowshop1EarningText = GameObject.Find("Canvas/productionScreen/bowsShopsTexts/woodenBowsEarning").GetComponent<Text>();
		bowshop2EarningText = GameObject.Find("Canvas/productionScreen/bowsShopsTexts/copperBowsEarning").GetComponent<Text>();
		bowshop3EarningText = GameObject.Find("Canvas/productionScreen/bowsShopsTexts/steelBowsEarning").GetComponent<Text>();

	}

	public void buy() {

		// The amount to charge is derived from the stored number and its range; the same pair is
		// passed again further down to build the new label.
		long itemPrice = calculatePrice.checkUpgradePricePop (upgradesSignTap.upgradePricesArr[1], upgradesSignTap.upgradePricesRanges[1]);

		// Both the amount and the money range must reach the price's; if either falls short, buy
		// returns without doing anything.
		if (startup.money >= itemPrice && startup.moneyRange >= upgradesSignTap.upgradePricesRanges[1]) {

			if (startup.sfxOn == 1) {
				buySnd.GetComponent<AudioSource>().Play();
			}
		
			//lower the money needed
			startup.money -= itemPrice;

			//check and change the range if needed
			moneyFunctions.checkMoneyRangeDecrease(upgradesSignTap.upgradePricesRanges[1]);

			//raise the price
			upgradesSignTap.upgradePricesArr[1] *= 7;
			// The label is built after the sevenfold raise but before the range below is updated.
			priceText.text = "BUY FOR: "+ calculatePrice.checkUpgradePrice(upgradesSignTap.upgradePricesArr[1], upgradesSignTap.upgradePricesRanges[1]);

			//change the ranges if needed
			upgradesSignTap.upgradePricesRanges[1] += startup.rangesToAdd;

			//make sure the new upgradePrice doesn't exceed what it should
			if(startup.rangesToAdd == 1) {
				//make a list out of the chars and delete the last 3 ones, for example turning 15000 into 15 (a normal string)
				List<char> digitsList = new List<char>(upgradesSignTap.upgradePricesArr[1].ToString().ToCharArray());
				// Drops the last three characters as the range grows by one; e.g. a price of 300
				// becomes 2100 after the raise, then "2", and is stored as 2.
				for(int i = 1;i<=3; i++) {
					digitsList.RemoveAt(digitsList.Count-1);
				}
				upgradesSignTap.upgradePricesArr[1] = Convert.ToInt64(new string(digitsList.ToArray()));

			}

			// rangesToAdd is read right after the helper calls and zeroed once used, so the
			// category check below starts from 0.
			startup.rangesToAdd = 0;

			//multiply production by 2!
			startup.bowEarning *= 2;

			// Each shop earning is doubled along with the category total, and its label is redrawn
			// right after.
			startup.bowshop1earning *= 2;
			startup.bowshop2earning *= 2;
			startup.bowshop3earning *= 2;

			checkUnits.productionUnitsCheck(startup.bowshop1earning, bowshop1EarningText);
			checkUnits.productionUnitsCheck(startup.bowshop2earning, bowshop2EarningText);
			checkUnits.productionUnitsCheck(startup.bowshop3earning, bowshop3EarningText);

			// Fixed values are doubled as well; they are saved with SetInt, so they must fit in an
			// int.
			startup.bowshop1fixedvalue *= 2;
			startup.bowshop2fixedvalue *= 2;
			startup.bowshop3fixedvalue *= 2;

			// The total is rebuilt from the four categories so that it includes the doubled bow
			// value.
			startup.earning = startup.swordEarning + startup.bowEarning + startup.staffEarning + startup.potionEarning;
			PlayerPrefs.SetString ("earning", startup.earning.ToString ());

			//check and change the range if needed
			checkRanges.checkEarningRangeIncrease();

			checkUnits.earningUnitsCheck (earningText);

			//check and change the range if needed (second part)
			checkRanges.checkCategoryEarningRangeIncrease(ref startup.bowEarning, startup.bowEarningRange);

			// The category check receives bowEarning by ref and may change it; any range step it
			// leaves in rangesToAdd is added to bowEarningRange here.
			startup.bowEarningRange += startup.rangesToAdd;
			startup.rangesToAdd = 0;

			PlayerPrefs.SetString ("bowEarning", startup.bowEarning.ToString ());
			PlayerPrefs.SetInt ("bowEarningRange", startup.bowEarningRange);
			// The price and its range are stored as strings under keys numbered with the slot
			// index.
			PlayerPrefs.SetString ("upgradePrice1", upgradesSignTap.upgradePricesArr[1].ToString());
			PlayerPrefs.SetString ("upgradePriceRange1", upgradesSignTap.upgradePricesRanges[1].ToString());

			PlayerPrefs.SetString ("bowshop1earning", startup.bowshop1earning.ToString ());
			PlayerPrefs.SetString ("bowshop2earning", startup.bowshop2earning.ToString ());
			PlayerPrefs.SetString ("bowshop3earning", startup.bowshop3earning.ToString ());

			PlayerPrefs.SetInt ("bowshop1fixedvalue", startup.bowshop1fixedvalue);
			PlayerPrefs.SetInt ("bowshop2fixedvalue", startup.bowshop2fixedvalue);
			PlayerPrefs.SetInt ("bowshop3fixedvalue", startup.bowshop3fixedvalue);

			// A single Save after all the Set calls writes them to disk together.
			PlayerPrefs.Save ();

			//show money anim
			startup.dollarsAnim.transform.position = new Vector3 (transform.position.x + 0.35f, transform.position.y + 0.55f);
			// The money animation starts at an offset from this button's position.
			startup.dollarsAnim.GetComponent<Animator> ().SetInteger ("animState", 1);

		}

	}

}
