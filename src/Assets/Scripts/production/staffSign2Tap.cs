/*
 * Handles taps on the copper staff shop sign. At Start it looks up its labels by hierarchy path
 * and shows the current price. On a tap it prices startup.buyMultiplier shops and checks them
 * against the player's money. If affordable, it lets buyScript.buy update the shared static
 * counters by reference, plays the sound when enabled, refreshes the labels and writes the staff
 * keys to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;



public class staffSign2Tap : MonoBehaviour {

	GameObject buySnd;
	Text moneyText, signTitle, priceText, youOwnText, prodEarningText, earningText;
	
	public Animator tapAnimation;

	startup startupScript;

	/// <summary>
	/// Runs once. Every cached field depends on these path lookups succeeding.
	/// </summary>
	void Start () {
		buySnd = GameObject.Find("buySnd");

		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text>();
		signTitle = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/copperStaffsTitle").GetComponent<Text>();
		priceText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/copperStaffsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/copperStaffsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/copperStaffsEarning").GetComponent<Text>();
		earningText = GameObject.Find("Canvas/earningText").GetComponent<Text>();
		startupScript = GameObject.Find("Main Camera").GetComponent<startup>();
		
		writeTexts();
	}
	
	void callCheckBuyable(){
		// The literal 2 here equals the number in the class name. The other arguments are this
		// shop's price, its range and its four labels.
		checkBuyable.check(startup.staffshop2price, startup.priceRangeStaff2, 2, signTitle, priceText, youOwnText, prodEarningText);
	}
	
	void OnMouseDown(){
		// calculate scales the price by buyMultiplier, and checkPricePop then adjusts the result
		// using priceRangeStaff2.
		long price = calculatePrice.calculate(startup.staffshop2price, startup.buyMultiplier, startup.priceRangeStaff2);
		price = calculatePrice.checkPricePop(price, startup.priceRangeStaff2);
		
		// The purchase needs both the amount test and the range test to pass. Otherwise nothing
		// changes.
		if (startup.money >= moneyFunctions.checkSubtraction(price, startup.priceRangeStaff2) && startup.moneyRange >= startup.priceRangeStaff2){
			// The achievement sprite is taken from the startup instance at index 6. All other
			// state is static and passed by ref.
			buyScript.buy(ref startup.staffshop2price, ref startup.priceRangeStaff2, ref startup.staffshop2owned, ref startup.staffshop2earning, ref startup.staffEarning, startup.staffshop2fixedvalue, prodEarningText, earningText, startup.copperStaffshops100, startupScript.achievementSprite[6], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource>().Play();
			}
			
			writeTexts();
			
			// Saved only after a successful buy. Long values are stored as strings, ints are
			// stored directly, and Save writes everything out.
			PlayerPrefs.SetString("staffEarning", startup.staffEarning.ToString());
			PlayerPrefs.SetInt("staffEarningRange", startup.staffEarningRange);
			
			PlayerPrefs.SetString("staffshop2earning", startup.staffshop2earning.ToString());
			PlayerPrefs.SetInt("staffshop2EarningRange", startup.staffshop2EarningRange);
			
			PlayerPrefs.SetInt("priceRangeStaff2", startup.priceRangeStaff2);
			
			PlayerPrefs.SetInt("staffshop2owned", startup.staffshop2owned);
			PlayerPrefs.SetString("staffshop2price", startup.staffshop2price.ToString());
			PlayerPrefs.SetInt("staffshop2priceRange", startup.staffshop2priceRange);
			
			PlayerPrefs.Save();
		}
	}
	
	void writeTexts(){	
		// Multipliers 10 and 100 produce "SHOPS". Any other value produces "SHOP".
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10)
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck(startup.staffshop2price, startup.buyMultiplier, startup.priceRangeStaff2, priceText);
		}
		else
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck(startup.staffshop2price, startup.buyMultiplier, startup.priceRangeStaff2, priceText);
		}
			
		youOwnText.text = "YOU OWN: " + startup.staffshop2owned;
	}

}
