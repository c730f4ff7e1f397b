/*
 * Handles taps on the steel staff shop sign. Start caches its texts and the startup component,
 * then writes the price label. OnMouseDown prices startup.buyMultiplier shops and checks that the
 * player can afford them. On success it hands the static staff counters to buyScript.buy by
 * reference, refreshes the labels and stores the results in PlayerPrefs. Its staffEarning keys
 * overlap with those saved by the other staff signs.
 */
using UnityEngine;
using UnityEngine.UI;



public class staffSign3Tap : MonoBehaviour {

	GameObject buySnd;
	Text moneyText, signTitle, priceText, youOwnText, prodEarningText, earningText;
		
	public Animator tapAnimation;

	startup startupScript;

	/// <summary>
	/// Looks up each object by its full path. A missing object causes an exception at the
	/// GetComponent call.
	/// </summary>
	void Start () {
		buySnd = GameObject.Find("buySnd");

		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text>();
		signTitle = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/steelStaffsTitle").GetComponent<Text>();
		priceText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/steelStaffsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/steelStaffsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find("Canvas/productionScreen/staffsShopsTexts/steelStaffsEarning").GetComponent<Text>();
		earningText = GameObject.Find("Canvas/earningText").GetComponent<Text>();
		startupScript = GameObject.Find("Main Camera").GetComponent<startup>();
		
		writeTexts();
	}
	
	void callCheckBuyable(){
		// Passes the literal 3, matching the class name's number, with the current price and
		// range.
		checkBuyable.check(startup.staffshop3price, startup.priceRangeStaff3, 3, signTitle, priceText, youOwnText, prodEarningText);
	}
	
	void OnMouseDown(){
		// The value is the price for buyMultiplier shops. checkPricePop then adjusts it against
		// priceRangeStaff3.
		long price = calculatePrice.calculate(startup.staffshop3price, startup.buyMultiplier, startup.priceRangeStaff3);
		price = calculatePrice.checkPricePop(price, startup.priceRangeStaff3);
		
		// Both conditions must hold. A failure leaves all state, labels and saved data untouched.
		if (startup.money >= moneyFunctions.checkSubtraction(price, startup.priceRangeStaff3) && startup.moneyRange >= startup.priceRangeStaff3){
			// Uses achievement sprite index 10 from the startup instance. Everything else is
			// static state updated through ref parameters.
			buyScript.buy(ref startup.staffshop3price, ref startup.priceRangeStaff3, ref startup.staffshop3owned, ref startup.staffshop3earning, ref startup.staffEarning, startup.staffshop3fixedvalue, prodEarningText, earningText, startup.steelStaffshops100, startupScript.achievementSprite[10], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource>().Play();
			}
			
			writeTexts();
			
			// Long values are converted with ToString because PlayerPrefs has no long setter.
			PlayerPrefs.SetString("staffEarning", startup.staffEarning.ToString());
			PlayerPrefs.SetInt("staffEarningRange", startup.staffEarningRange);
			
			PlayerPrefs.SetString("staffshop3earning", startup.staffshop3earning.ToString());
			PlayerPrefs.SetInt("staffshop3EarningRange", startup.staffshop3EarningRange);
			
			PlayerPrefs.SetInt("priceRangeStaff3", startup.priceRangeStaff3);
			
			PlayerPrefs.SetInt("staffshop3owned", startup.staffshop3owned);
			PlayerPrefs.SetString("staffshop3price", startup.staffshop3price.ToString());
			PlayerPrefs.SetInt("staffshop3priceRange", startup.staffshop3priceRange);
			
			PlayerPrefs.Save();
		}
	}
	
	void writeTexts(){	
		// For example, a multiplier of 1 shows "BUY 1 SHOP FOR " plus the price.
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10)
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck(startup.staffshop3price, startup.buyMultiplier, startup.priceRangeStaff3, priceText);
		}
		else
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck(startup.staffshop3price, startup.buyMultiplier, startup.priceRangeStaff3, priceText);
		}
			
		youOwnText.text = "YOU OWN: " + startup.staffshop3owned;
	}

}
