/*
 * Buys a money-priced upgrade that doubles staff earnings, priced through slot 2 of
 * upgradesSignTap's price and price-range arrays. buy charges only when both the amount and the
 * range of startup.money reach the price. It then multiplies the price by seven and moves the
 * price range by startup.rangesToAdd, trimming three digits when the range rises. The staff
 * category and its three shops are doubled, the totals and labels refreshed and everything saved.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class buyStaffsProfitx2 : MonoBehaviour {

	private GameObject buySnd;
	/// <summary>
	/// Set in the scene rather than in Start; it shows the next price after each purchase.
	/// </summary>
	public Text priceText;
	private Text earningText;
	private Text staffshop1EarningText;
	private Text staffshop2EarningText;
	private Text staffshop3EarningText;

	void Start () {

		buySnd = GameObject.Find ("buySnd");

		earningText = GameObject.Find ("Canvas/earningText").GetComponent<Text> ();
		staffshop1EarningText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/woodenStaffsEarning").GetComponent<Text>();
		staffshop2EarningText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/copperStaffsEarning").GetComponent<Text>();
		staffshop3EarningText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/steelStaffsEarning").GetComponent<Text>();

	}

	public void buy() {

		// The amount charged comes from slot 2's stored number and range.
		long itemPrice = calculatePrice.checkUpgradePricePop (upgradesSignTap.upgradePricesArr[2], upgradesSignTap.upgradePricesRanges[2]);

		// A money range below the price's rejects the purchase even if the amount is larger;
		// nothing happens then.
		if (startup.money >= itemPrice && startup.moneyRange >= upgradesSignTap.upgradePricesRanges[2]) {

			if (startup.sfxOn == 1) {
				buySnd.GetComponent<AudioSource>().Play();
			}

			//lower the money needed
			startup.money -= itemPrice;

			//check and change the range if needed
			moneyFunctions.checkMoneyRangeDecrease(upgradesSignTap.upgradePricesRanges[2]);

			//raise the price
			upgradesSignTap.upgradePricesArr[2] *= 7;
			// Uses the raised price together with the range as it stood before the update below.
			priceText.text = "BUY FOR: "+ calculatePrice.checkUpgradePrice(upgradesSignTap.upgradePricesArr[2], upgradesSignTap.upgradePricesRanges[2]);

			//change the ranges if needed
			upgradesSignTap.upgradePricesRanges[2] += startup.rangesToAdd;

			//make sure the new upgradePrice doesn't exceed what it should
			if(startup.rangesToAdd == 1) {
				//make a list out of the chars and delete the last 3 ones, for example turning 15000 into 15 (a normal string)
				List<char> digitsList = new List<char>(upgradesSignTap.upgradePricesArr[2].ToString().ToCharArray());
				// Cuts three trailing characters as the range grows by one; e.g. 20 × 7 = 140
				// would become "" so the price must have at least four digits here.
				for(int i = 1;i<=3; i++) {
					digitsList.RemoveAt(digitsList.Count-1);
				}
				upgradesSignTap.upgradePricesArr[2] = Convert.ToInt64(new string(digitsList.ToArray()));

			}

			// rangesToAdd is shared between helpers and zeroed after each use so the category
			// check starts from 0.
			startup.rangesToAdd = 0;

			//multiply production by 2!
			startup.staffEarning *= 2;

			// Each staff shop is doubled with its category, and its label redrawn right away.
			startup.staffshop1earning *= 2;
			startup.staffshop2earning *= 2;
			startup.staffshop3earning *= 2;

			checkUnits.productionUnitsCheck(startup.staffshop1earning, staffshop1EarningText);
			checkUnits.productionUnitsCheck(startup.staffshop2earning, staffshop2EarningText);
			checkUnits.productionUnitsCheck(startup.staffshop3earning, staffshop3EarningText);

			// Fixed values are doubled as well and saved with SetInt.
			startup.staffshop1fixedvalue *= 2;
			startup.staffshop2fixedvalue *= 2;
			startup.staffshop3fixedvalue *= 2;

			// The total earning is rebuilt from all four categories so that it includes the
			// doubled staffs.
			startup.earning = startup.swordEarning + startup.bowEarning + startup.staffEarning + startup.potionEarning;
			PlayerPrefs.SetString ("earning", startup.earning.ToString ());

			//check and change the range if needed
			checkRanges.checkEarningRangeIncrease();

			checkUnits.earningUnitsCheck (earningText);

			//check and change the range if needed (second part)
			checkRanges.checkCategoryEarningRangeIncrease(ref startup.staffEarning, startup.staffEarningRange);

			// The category check may change staffEarning through ref; any range step it reports
			// through rangesToAdd is applied here.
			startup.staffEarningRange += startup.rangesToAdd;
			startup.rangesToAdd = 0;

			PlayerPrefs.SetString ("staffEarning", startup.staffEarning.ToString ());
			PlayerPrefs.SetInt ("staffEarningRange", startup.staffEarningRange);
			// Slot 2's price and range are saved as strings under keys ending in 2.
			PlayerPrefs.SetString ("upgradePrice2", upgradesSignTap.upgradePricesArr[2].ToString());
			PlayerPrefs.SetString ("upgradePriceRange2", upgradesSignTap.upgradePricesRanges[2].ToString());

			PlayerPrefs.SetString ("staffshop1earning", startup.staffshop1earning.ToString ());
			PlayerPrefs.SetString ("staffshop2earning", startup.staffshop2earning.ToString ());
			PlayerPrefs.SetString ("staffshop3earning", startup.staffshop3earning.ToString ());

			PlayerPrefs.SetInt ("staffshop1fixedvalue", startup.staffshop1fixedvalue);
			PlayerPrefs.SetInt ("staffshop2fixedvalue", startup.staffshop2fixedvalue);
			PlayerPrefs.SetInt ("staffshop3fixedvalue", startup.staffshop3fixedvalue);

			// A single Save after all the Set calls writes them to disk together.
			PlayerPrefs.Save ();

			//show money anim
			startup.dollarsAnim.transform.position = new Vector3 (transform.position.x + 0.35f, transform.position.y + 0.55f);
			// The money animation starts at an offset from this button's position.
			startup.dollarsAnim.GetComponent<Animator> ().SetInteger ("animState", 1);

		}

	}

}
