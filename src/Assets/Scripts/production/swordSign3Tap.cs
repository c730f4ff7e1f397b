/*
 * Buy sign for the third sword shop, whose texts are the steel ones. Start caches those texts and
 * the startup component, then writes the price and the owned count. A tap prices buyMultiplier
 * shops, and if money and range are enough it hands the shop's price, range, count and earnings by
 * reference to buyScript.buy. It then plays the buy sound when effects are on, rewrites the texts
 * and saves the changed values.
 */
using UnityEngine;
using UnityEngine.UI;



public class swordSign3Tap : MonoBehaviour {

	GameObject buySnd;
	Text moneyText, signTitle, priceText, youOwnText, prodEarningText, earningText;
	
	public Animator tapAnimation;

	startup startupScript;

	void Start () {
		buySnd = GameObject.Find("buySnd");

		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text>();
		signTitle = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/steelSwordsTitle").GetComponent<Text>();
		priceText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/steelSwordsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/steelSwordsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find("Canvas/productionScreen/swordsShopsTexts/steelSwordsEarning").GetComponent<Text>();
		earningText = GameObject.Find("Canvas/earningText").GetComponent<Text>();
		startupScript = GameObject.Find("Main Camera").GetComponent<startup>();
		
		writeTexts();
	}
	
	/// <summary>
	/// Passes this shop's price and range with its index 3, so checkBuyable.check can update the
	/// four texts of this sign.
	/// </summary>
	void callCheckBuyable(){
		checkBuyable.check(startup.swordshop3price, startup.priceRangeSword3, 3, signTitle, priceText, youOwnText, prodEarningText);
	}
	
	void OnMouseDown(){
		// The price of buyMultiplier shops at once, for example a hundred, is then passed through
		// checkPricePop for this price range.
		long price = calculatePrice.calculate(startup.swordshop3price, startup.buyMultiplier, startup.priceRangeSword3);
		price = calculatePrice.checkPricePop(price, startup.priceRangeSword3);
		
		// Money is compared with the price after checkSubtraction, and the money's range must
		// reach the price's range.
		if (startup.money >= moneyFunctions.checkSubtraction(price, startup.priceRangeSword3) && startup.moneyRange >= startup.priceRangeSword3){
			// The ref arguments are the shared startup fields, so buy changes them in place;
			// achievementSprite entry 8 and steelSwordshops100 belong to this shop.
			buyScript.buy(ref startup.swordshop3price, ref startup.priceRangeSword3, ref startup.swordshop3owned, ref startup.swordshop3earning, ref startup.swordEarning, startup.swordshop3fixedvalue, prodEarningText, earningText, startup.steelSwordshops100, startupScript.achievementSprite[8], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource>().Play();
			}
			
			writeTexts();
			
			PlayerPrefs.SetString("swordEarning", startup.swordEarning.ToString());
			PlayerPrefs.SetInt("swordEarningRange", startup.swordEarningRange);
			
			PlayerPrefs.SetString("swordshop3earning", startup.swordshop3earning.ToString());
			PlayerPrefs.SetInt("swordshop3EarningRange", startup.swordshop3EarningRange);
			
			PlayerPrefs.SetInt("priceRangeSword3", startup.priceRangeSword3);
			
			PlayerPrefs.SetInt("swordshop3owned", startup.swordshop3owned);
			PlayerPrefs.SetString("swordshop3price", startup.swordshop3price.ToString());
			PlayerPrefs.SetInt("swordshop3priceRange", startup.swordshop3priceRange);
			
			PlayerPrefs.Save();
		}
	}
	
	void writeTexts(){
		// A multiplier of 10 or 100 takes the plural "SHOPS"; any other, such as 1, takes "SHOP".
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10)
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck(startup.swordshop3price, startup.buyMultiplier, startup.priceRangeSword3, priceText);
		}
		else
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck(startup.swordshop3price, startup.buyMultiplier, startup.priceRangeSword3, priceText);
		}			
			
		youOwnText.text = "YOU OWN: " + startup.swordshop3owned;
	}

}
