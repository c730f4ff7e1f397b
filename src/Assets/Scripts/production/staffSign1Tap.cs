/*
 * Handles taps on the wooden staff shop sign. Start links the sign's labels and the startup
 * component, then writes the price text. A tap computes the cost of startup.buyMultiplier shops
 * and, when both money checks pass, calls buyScript.buy with refs to the static staff counters. It
 * then plays the buy sound if effects are on, redraws the labels and persists the staff values
 * through PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;



public class staffSign1Tap : MonoBehaviour {

	GameObject buySnd;
	Text moneyText, signTitle, priceText, youOwnText, prodEarningText, earningText;

	public Animator tapAnimation;

	startup startupScript;

	/// <summary>
	/// Finds the shared sound object, this sign's texts under staffsShopsTexts, and the startup
	/// component on "Main Camera". A failed path makes GetComponent throw here.
	/// </summary>
	void Start () {
		buySnd = GameObject.Find("buySnd");

		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text>();
		signTitle = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/woodenStaffsTitle").GetComponent<Text>();
		priceText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/woodenStaffsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/woodenStaffsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/woodenStaffsEarning").GetComponent<Text>();
		earningText = GameObject.Find("Canvas/earningText").GetComponent<Text>();
		startupScript = GameObject.Find("Main Camera").GetComponent<startup>();
		
		writeTexts();
	}
	
	void callCheckBuyable(){
		// Sends the literal 1, which matches the class name's number, with this shop's price and
		// range.
		checkBuyable.check(startup.staffshop1price, startup.priceRangeStaff1, 1, signTitle, priceText, youOwnText, prodEarningText);
	}
	
	void OnMouseDown(){
		// Computes the cost of buying buyMultiplier shops at once, then lets checkPricePop adjust
		// it within priceRangeStaff1.
		long price = calculatePrice.calculate(startup.staffshop1price, startup.buyMultiplier, startup.priceRangeStaff1);
		price = calculatePrice.checkPricePop(price, startup.priceRangeStaff1);
		
		// Both money and moneyRange are compared. A failed check silently ignores the tap.
		if (startup.money >= moneyFunctions.checkSubtraction(price, startup.priceRangeStaff1) && startup.moneyRange >= startup.priceRangeStaff1){
			// Price, range, owned count, shop earning and the category staffEarning are passed by
			// ref, so buy changes them directly on startup.
			buyScript.buy(ref startup.staffshop1price, ref startup.priceRangeStaff1, ref startup.staffshop1owned, ref startup.staffshop1earning, ref startup.staffEarning, startup.staffshop1fixedvalue, prodEarningText, earningText, startup.woodenStaffshops100, startupScript.achievementSprite[2], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource>().Play();
			}
			
			writeTexts();
			
			// staffEarning is shared by every staff sign and rewritten on each purchase. Long
			// values are saved as strings.
			PlayerPrefs.SetString("staffEarning", startup.staffEarning.ToString());
			PlayerPrefs.SetInt("staffEarningRange", startup.staffEarningRange);
			
			PlayerPrefs.SetString("staffshop1earning", startup.staffshop1earning.ToString());
			PlayerPrefs.SetInt("staffshop1EarningRange", startup.staffshop1EarningRange);
			
			PlayerPrefs.SetInt("priceRangeStaff1", startup.priceRangeStaff1);
			
			PlayerPrefs.SetInt("staffshop1owned", startup.staffshop1owned);
			PlayerPrefs.SetString("staffshop1price", startup.staffshop1price.ToString());
			PlayerPrefs.SetInt("staffshop1priceRange", startup.staffshop1priceRange);
			
			PlayerPrefs.Save();
		}
	}
	
	void writeTexts(){	
		// For example, a multiplier of 100 shows "BUY 100 SHOPS FOR " plus the computed price.
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10)
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck(startup.staffshop1price, startup.buyMultiplier, startup.priceRangeStaff1, priceText);
		}
		else
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck(startup.staffshop1price, startup.buyMultiplier, startup.priceRangeStaff1, priceText);
		}
			
		youOwnText.text = "YOU OWN: " + startup.staffshop1owned;
	}

}
