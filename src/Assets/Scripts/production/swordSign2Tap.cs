/*
 * Buy sign for the second sword shop, whose texts are the copper ones. Start caches those texts
 * and the startup component, then writes the price and the owned count. A tap prices buyMultiplier
 * shops, and if money and range are enough it hands the shop's price, range, count and earnings by
 * reference to buyScript.buy. It then plays the buy sound when effects are on, rewrites the texts
 * and saves the changed values.
 */
using UnityEngine;
using UnityEngine.UI;



public class swordSign2Tap : MonoBehaviour {

	GameObject buySnd;
	Text moneyText, signTitle, priceText, youOwnText, prodEarningText, earningText;
	
	public Animator tapAnimation;

	startup startupScript;

	void Start () {
		buySnd = GameObject.Find("buySnd");

		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text>();
		signTitle = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/copperSwordsTitle").GetComponent<Text>();
		priceText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/copperSwordsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/copperSwordsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/copperSwordsEarning").GetComponent<Text>();
		earningText = GameObject.Find("Canvas/earningText").GetComponent<Text>();
		startupScript = GameObject.Find("Main Camera").GetComponent<startup>();
		
		writeTexts();
	}
	
	/// <summary>
	/// Passes this shop's price and range with its index 2, so checkBuyable.check can update the
	/// four texts of this sign.
	/// </summary>
	void callCheckBuyable(){
		checkBuyable.check(startup.swordshop2price, startup.priceRangeSword2, 2, signTitle, priceText, youOwnText, prodEarningText);
	}
	
	void OnMouseDown(){
		// The price of buyMultiplier shops at once, for example ten, is then passed through
		// checkPricePop for this price range.
		long price = calculatePrice.calculate(startup.swordshop2price, startup.buyMultiplier, startup.priceRangeSword2);
		price = calculatePrice.checkPricePop(price, startup.priceRangeSword2);
		
		// Money is compared with the price after checkSubtraction, and the money's range must
		// reach the price's range.
		if (startup.money >= moneyFunctions.checkSubtraction(price, startup.priceRangeSword2) && startup.moneyRange >= startup.priceRangeSword2){
			// The ref arguments are the shared startup fields, so buy changes them in place;
			// achievementSprite entry 4 and copperSwordshops100 belong to this shop.
			buyScript.buy(ref startup.swordshop2price, ref startup.priceRangeSword2, ref startup.swordshop2owned, ref startup.swordshop2earning, ref startup.swordEarning, startup.swordshop2fixedvalue, prodEarningText, earningText, startup.copperSwordshops100, startupScript.achievementSprite[4], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource>().Play();
			}
			
			writeTexts();
			
			PlayerPrefs.SetString("swordEarning", startup.swordEarning.ToString());
			PlayerPrefs.SetInt("swordEarningRange", startup.swordEarningRange);
			
			PlayerPrefs.SetString("swordshop2earning", startup.swordshop2earning.ToString());
			PlayerPrefs.SetInt("swordshop2EarningRange", startup.swordshop2EarningRange);
			
			PlayerPrefs.SetInt("priceRangeSword2", startup.priceRangeSword2);
			
			PlayerPrefs.SetInt("swordshop2owned", startup.swordshop2owned);
			PlayerPrefs.SetString("swordshop2price", startup.swordshop2price.ToString());
			PlayerPrefs.SetInt("swordshop2priceRange", startup.swordshop2priceRange);
			
			PlayerPrefs.Save();
		}
	}
	
	void writeTexts(){
		// A multiplier of 10 or 100 takes the plural "SHOPS"; any other, such as 1, takes "SHOP".
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10)
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck(startup.swordshop2price, startup.buyMultiplier, startup.priceRangeSword2, priceText);
		}
		else
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck(startup.swordshop2price, startup.buyMultiplier, startup.priceRangeSword2, priceText);
		}			
			
		youOwnText.text = "YOU OWN: " + startup.swordshop2owned;
	}

}
