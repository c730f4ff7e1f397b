/*
 * Handles taps on the wooden sword shop sign. At Start it resolves its labels and the startup
 * component by path and displays the current price. A tap computes the cost of
 * startup.buyMultiplier shops, and if both money checks pass, buyScript.buy updates the static
 * sword counters through refs. The script then plays the buy sound when effects are on, redraws
 * the labels and saves the sword values to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;



public class swordSign1Tap : MonoBehaviour {

	GameObject buySnd;
	Text moneyText, signTitle, priceText, youOwnText, prodEarningText, earningText;
	
	public Animator tapAnimation;

	startup startupScript;

	/// <summary>
	/// Every reference used later is resolved here. A wrong path throws at the chained GetComponent
	/// call.
	/// </summary>
	void Start () {
		buySnd = GameObject.Find("buySnd");

		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text>();
		signTitle = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/woodenSwordsTitle").GetComponent<Text>();
		priceText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/woodenSwordsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/woodenSwordsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/woodenSwordsEarning").GetComponent<Text>();
		earningText = GameObject.Find("Canvas/earningText").GetComponent<Text>();
		startupScript = GameObject.Find("Main Camera").GetComponent<startup>();
		
		writeTexts();
	}
	
	void callCheckBuyable(){
		// The literal 1 matches the number in the class name. It is passed with this shop's price,
		// range and labels.
		checkBuyable.check(startup.swordshop1price, startup.priceRangeSword1, 1, signTitle, priceText, youOwnText, prodEarningText);
	}
	
	void OnMouseDown(){
		// Prices buyMultiplier shops together, then passes the result through checkPricePop with
		// priceRangeSword1.
		long price = calculatePrice.calculate(startup.swordshop1price, startup.buyMultiplier, startup.priceRangeSword1);
		price = calculatePrice.checkPricePop(price, startup.priceRangeSword1);
		
		// The buy goes ahead only if both the amount and the range pass. Otherwise the tap has no
		// effect.
		if (startup.money >= moneyFunctions.checkSubtraction(price, startup.priceRangeSword1) && startup.moneyRange >= startup.priceRangeSword1){
			// Uses index 0 of the achievement sprite array on the startup instance. The rest is
			// static state changed by ref.
			buyScript.buy(ref startup.swordshop1price, ref startup.priceRangeSword1, ref startup.swordshop1owned, ref startup.swordshop1earning, ref startup.swordEarning, startup.swordshop1fixedvalue, prodEarningText, earningText, startup.woodenSwordshops100, startupScript.achievementSprite[0], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource>().Play();
			}
			
			writeTexts();
			
			// swordEarning is shared across sword signs. Long values are stored as strings and
			// flushed by Save.
			PlayerPrefs.SetString("swordEarning", startup.swordEarning.ToString());
			PlayerPrefs.SetInt("swordEarningRange", startup.swordEarningRange);
			
			PlayerPrefs.SetString("swordshop1earning", startup.swordshop1earning.ToString());
			PlayerPrefs.SetInt("swordshop1EarningRange", startup.swordshop1EarningRange);
			
			PlayerPrefs.SetInt("priceRangeSword1", startup.priceRangeSword1);
			
			PlayerPrefs.SetInt("swordshop1owned", startup.swordshop1owned);
			PlayerPrefs.SetString("swordshop1price", startup.swordshop1price.ToString());
			PlayerPrefs.SetInt("swordshop1priceRange", startup.swordshop1priceRange);
			
			PlayerPrefs.Save();
		}
	}
	
	void writeTexts(){
		// 10 and 100 get the plural "SHOPS". Every other multiplier gets "SHOP".
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10)
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck(startup.swordshop1price, startup.buyMultiplier, startup.priceRangeSword1, priceText);
		}
		else
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck(startup.swordshop1price, startup.buyMultiplier, startup.priceRangeSword1, priceText);
		}			
			
		youOwnText.text = "YOU OWN: " + startup.swordshop1owned;
	}

}
