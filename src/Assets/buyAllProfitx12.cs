/*
 * Sells a one-off premium upgrade that multiplies all production earnings by 12 in exchange for
 * majols. buy opens a confirmation pop-up, then polls the static yes/no flags of the pop-up
 * buttons at roughly frame rate until one is set. On yes, it pays the price, scales every earning
 * and fixed value, recomputes the total, refreshes the ranges and the on-screen texts, saves
 * everything and plays a money animation. If the player lacks majols, a different pop-up offers
 * the shop instead, and a yes there opens the shop tab.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyAllProfitx12 : MonoBehaviour {
	private GameObject buySnd;
	private popUpMessage popUpMessageScript;
	private Text majolsText;
	private Text earningText;
	private Text swordshop1EarningText;
	private Text swordshop2EarningText;
	private Text swordshop3EarningText;
	private Text bowshop1EarningText;
	private Text bowshop2EarningText;
	private Text bowshop3EarningText;
	private Text staffshop1EarningText;
	private Text staffshop2EarningText;
	private Text staffshop3EarningText;
	private Text potionshop1EarningText;
	private Text potionshop2EarningText;
	private Text potionshop3EarningText;
	private shopTextTap shopTextTapScript;

	/// <summary>
	/// Every text is looked up once by its full scene path; a renamed or missing object makes
	/// GetComponent fail here or later in checkYesBtnPress.
	/// </summary>
	void Start() {
		popUpMessageScript = GameObject.Find("Canvas/messageFrameImg").GetComponent<popUpMessage>();
		buySnd = GameObject.Find("buySnd");
		majolsText = GameObject.Find("Canvas/majolsText").GetComponent<Text>();
		earningText = GameObject.Find("Canvas/earningText").GetComponent<Text>();
		swordshop1EarningText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/woodenSwordsEarning").GetComponent<Text>();
		swordshop2EarningText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/copperSwordsEarning").GetComponent<Text>();
		swordshop3EarningText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/steelSwordsEarning").GetComponent<Text>();
		bowshop1EarningText = GameObject.Find("Canvas/productionScreen/bowsShopsTexts/woodenBowsEarning").GetComponent<Text>();
		bowshop2EarningText = GameObject.Find("Canvas/productionScreen/bowsShopsTexts/copperBowsEarning").GetComponent<Text>();
		bowshop3EarningText = GameObject.Find("Canvas/productionScreen/bowsShopsTexts/steelBowsEarning").GetComponent<Text>();
		staffshop1EarningText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/woodenStaffsEarning").GetComponent<Text>();
		staffshop2EarningText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/copperStaffsEarning").GetComponent<Text>();
		staffshop3EarningText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/steelStaffsEarning").GetComponent<Text>();
		potionshop1EarningText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/smallHPpotionsEarning").GetComponent<Text>();
		potionshop2EarningText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/mediumHPpotionsEarning").GetComponent<Text>();
		potionshop3EarningText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/largeHPpotionsEarning").GetComponent<Text>();
		shopTextTapScript = GameObject.Find("upgradesAndShopScreen/shopText").GetComponent<shopTextTap>();
	}

	public void buy() {
		// upgradePricesArr[6] is the price of this upgrade, compared directly against the majols
		// balance.
		if (startup.majols >= upgradesSignTap.upgradePricesArr[6]) {
			popUpMessageScript.popUp("Do you want to buy it?", 1);
			// Only one of the two pollers is started per tap; each cancels all invokes on this
			// behaviour once a button answers.
			InvokeRepeating("checkYesBtnPress", 0f, Time.deltaTime);
		} else {
			popUpMessageScript.popUp("You need more majols! Want to buy some?", 1);
			InvokeRepeating("checkYesBtnPress2", 0f, Time.deltaTime);
		}
	}

	void checkYesBtnPress() {
		if (yesBtnTap.yesBtnPressed) {
			// The flag is static and shared, so it is cleared first to stop it being read as an
			// answer to a later pop-up.
			yesBtnTap.yesBtnPressed = false;

			if (startup.sfxOn == 1) {
				buySnd.GetComponent<AudioSource>().Play();
			}

			print("majols before: " + startup.majols + " aaaaand mind the priiiice: " + upgradesSignTap.upgradePricesArr[6]);
			// The price is cast to int to match the majols counter.
			startup.majols -= (int)upgradesSignTap.upgradePricesArr[6];
			print("majols aftaaaa: " + startup.majols);
			majolsText.text = startup.majols.ToString();

			// Category totals, each shop's earning and each shop's fixed value are all scaled, so
			// a shop earning 50 becomes 600 and its fixed value scales in step.
			startup.swordEarning *= 12; //increase profit x12
			startup.bowEarning *= 12;
			startup.staffEarning *= 12;
			startup.potionEarning *= 12;
			startup.swordshop1earning *= 12;
			startup.swordshop1fixedvalue *= 12;
			startup.swordshop2earning *= 12;
			startup.swordshop2fixedvalue *= 12;
			startup.swordshop3earning *= 12;
			startup.swordshop3fixedvalue *= 12;
			startup.bowshop1earning *= 12;
			startup.bowshop1fixedvalue *= 12;
			startup.bowshop2earning *= 12;
			startup.bowshop2fixedvalue *= 12;
			startup.bowshop3earning *= 12;
			startup.bowshop3fixedvalue *= 12;
			startup.staffshop1earning *= 12;
			startup.staffshop1fixedvalue *= 12;
			startup.staffshop2earning *= 12;
			startup.staffshop2fixedvalue *= 12;
			startup.staffshop3earning *= 12;
			startup.staffshop3fixedvalue *= 12;
			startup.potionshop1earning *= 12;
			startup.potionshop1fixedvalue *= 12;
			startup.potionshop2earning *= 12;
			startup.potionshop2fixedvalue *= 12;
			startup.potionshop3earning *= 12;
			startup.potionshop3fixedvalue *= 12;
			// The overall earning is rebuilt from the four already-multiplied category totals
			// rather than multiplied on its own.
			startup.earning = startup.swordEarning + startup.bowEarning + startup.staffEarning + startup.potionEarning;
			PlayerPrefs.SetString("earning", startup.earning.ToString());
			checkRanges.checkEarningRangeIncrease();
			checkUnits.earningUnitsCheck(earningText);
			checkUnits.productionUnitsCheck(startup.bowshop1earning, bowshop1EarningText);
			checkUnits.productionUnitsCheck(startup.bowshop2earning, bowshop2EarningText);
			checkUnits.productionUnitsCheck(startup.bowshop3earning, bowshop3EarningText);
			checkUnits.productionUnitsCheck(startup.swordshop1earning, swordshop1EarningText);
			checkUnits.productionUnitsCheck(startup.swordshop2earning, swordshop2EarningText);
			checkUnits.productionUnitsCheck(startup.swordshop3earning, swordshop3EarningText);
			checkUnits.productionUnitsCheck(startup.staffshop1earning, staffshop1EarningText);
			checkUnits.productionUnitsCheck(startup.staffshop2earning, staffshop2EarningText);
			checkUnits.productionUnitsCheck(startup.staffshop3earning, staffshop3EarningText);
			checkUnits.productionUnitsCheck(startup.potionshop1earning, potionshop1EarningText);
			checkUnits.productionUnitsCheck(startup.potionshop2earning, potionshop2EarningText);
			checkUnits.productionUnitsCheck(startup.potionshop3earning, potionshop3EarningText);
			// The category ranges written below are read after this call, so they store whatever
			// values it leaves.
			checkRanges.checkAllCategoriesEarningRangeIncrease();

			PlayerPrefs.SetString("swordEarning", startup.swordEarning.ToString());
			PlayerPrefs.SetString("bowEarning", startup.bowEarning.ToString());
			PlayerPrefs.SetString("staffEarning", startup.staffEarning.ToString());
			PlayerPrefs.SetString("potionEarning", startup.potionEarning.ToString());
			PlayerPrefs.SetInt("swordEarningRange", startup.swordEarningRange);
			PlayerPrefs.SetInt("bowEarningRange", startup.bowEarningRange);
			PlayerPrefs.SetInt("staffEarningRange", startup.staffEarningRange);
			PlayerPrefs.SetInt("potionEarningRange", startup.potionEarningRange);

			PlayerPrefs.SetString("swordshop1earning", startup.swordshop1earning.ToString());
			PlayerPrefs.SetString("swordshop2earning", startup.swordshop2earning.ToString());
			PlayerPrefs.SetString("swordshop3earning", startup.swordshop3earning.ToString());
			PlayerPrefs.SetInt("swordshop1fixedvalue", startup.swordshop1fixedvalue);
			PlayerPrefs.SetInt("swordshop2fixedvalue", startup.swordshop2fixedvalue);
			PlayerPrefs.SetInt("swordshop3fixedvalue", startup.swordshop3fixedvalue);
			PlayerPrefs.SetString("bowshop1earning", startup.bowshop1earning.ToString());
			PlayerPrefs.SetString("bowshop2earning", startup.bowshop2earning.ToString());
			PlayerPrefs.SetString("bowshop3earning", startup.bowshop3earning.ToString());
			PlayerPrefs.SetInt("bowshop1fixedvalue", startup.bowshop1fixedvalue);
			PlayerPrefs.SetInt("bowshop2fixedvalue", startup.bowshop2fixedvalue);
			PlayerPrefs.SetInt("bowshop3fixedvalue", startup.bowshop3fixedvalue);
			PlayerPrefs.SetString("staffshop1earning", startup.staffshop1earning.ToString());
			PlayerPrefs.SetString("staffshop2earning", startup.staffshop2earning.ToString());
			PlayerPrefs.SetString("staffshop3earning", startup.staffshop3earning.ToString());
			PlayerPrefs.SetInt("staffshop1fixedvalue", startup.staffshop1fixedvalue);
			PlayerPrefs.SetInt("staffshop2fixedvalue", startup.staffshop2fixedvalue);
			PlayerPrefs.SetInt("staffshop3fixedvalue", startup.staffshop3fixedvalue);
			PlayerPrefs.SetString("potionshop1earning", startup.potionshop1earning.ToString());
			PlayerPrefs.SetString("potionshop2earning", startup.potionshop2earning.ToString());
			PlayerPrefs.SetString("potionshop3earning", startup.potionshop3earning.ToString());
			PlayerPrefs.SetInt("potionshop1fixedvalue", startup.potionshop1fixedvalue);
			PlayerPrefs.SetInt("potionshop2fixedvalue", startup.potionshop2fixedvalue);
			PlayerPrefs.SetInt("potionshop3fixedvalue", startup.potionshop3fixedvalue);

			PlayerPrefs.SetInt("majols", startup.majols);
			PlayerPrefs.Save();

			// Places the money animation 0.35 right and 0.55 above this object before triggering
			// it.
			startup.dollarsAnim.transform.position = new Vector3(transform.position.x + 0.35f, transform.position.y + 0.55f);
			startup.dollarsAnim.GetComponent<Animator>().SetInteger("animState", 1);
			CancelInvoke();
		} else if (noBtnTap.noBtnPressed) {
			noBtnTap.noBtnPressed = false;
			CancelInvoke();
		}
	}
	
	void checkYesBtnPress2() {
		if (yesBtnTap.yesBtnPressed) {
			yesBtnTap.yesBtnPressed = false;
			// Opens the shop tab without the toggle logic of a tap, so the player can buy majols.
			shopTextTapScript.thingToDoForTutorial();
			CancelInvoke();
		} else if (noBtnTap.noBtnPressed) {
			noBtnTap.noBtnPressed = false;
			CancelInvoke();
		}
	}
}
