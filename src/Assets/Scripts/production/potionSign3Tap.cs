/*
 * Handles taps on the large potion shop sign. It caches the sign's UI texts at Start and keeps the
 * price label current. On a tap it checks whether startup.buyMultiplier shops are affordable, lets
 * buyScript.buy update the shared static price, count and earnings through ref arguments, then
 * redraws and saves. It writes the same potionEarning keys as the other potion signs, so the last
 * purchase on any of them sets the stored total.
 */
using UnityEngine;
using UnityEngine.UI;



public class potionSign3Tap : MonoBehaviour {

	GameObject buySnd;
	Text moneyText, signTitle, priceText, youOwnText, prodEarningText, earningText;

	public Animator tapAnimation;

	startup startupScript;

	// Use this for initialization
	void Start () {
		// All references are resolved once here by path. Until Start has run, every field below is
		// null.
		buySnd = GameObject.Find("buySnd");

		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text>();
		signTitle = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/largeHPpotionsTitle").GetComponent<Text>();
		priceText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/largeHPpotionsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/largeHPpotionsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/largeHPpotionsEarning").GetComponent<Text>();
		earningText = GameObject.Find("Canvas/earningText").GetComponent<Text>();
		startupScript = GameObject.Find("Main Camera").GetComponent<startup>();
		
		writeTexts();

	}
	
	void callCheckBuyable(){
		// The third argument is the literal 3, matching the number in the class name. The price
		// and range are read fresh from startup on each call.
		checkBuyable.check(startup.potionshop3price, startup.priceRangePotion3, 3, signTitle, priceText, youOwnText, prodEarningText);
	}
	
	void OnMouseDown(){
		// The result is multiplied by buyMultiplier, then adjusted by checkPricePop against
		// priceRangePotion3 before it is compared with the player's money.
		long price = calculatePrice.calculate(startup.potionshop3price, startup.buyMultiplier, startup.priceRangePotion3);
		price = calculatePrice.checkPricePop(price, startup.priceRangePotion3);
		
		if (startup.money >= moneyFunctions.checkSubtraction(price, startup.priceRangePotion3) && startup.moneyRange >= startup.priceRangePotion3){
			// Unlike the static counters, the achievement sprite comes from the startup instance
			// found in Start, here at index 11.
			buyScript.buy(ref startup.potionshop3price, ref startup.priceRangePotion3, ref startup.potionshop3owned, ref startup.potionshop3earning, ref startup.potionEarning, startup.potionshop3fixedvalue, prodEarningText, earningText, startup.largePotionshops100, startupScript.achievementSprite[11], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource>().Play();
			}
			
			writeTexts();
			
			// Keys are written in value and range pairs. Long fields go through ToString, since
			// PlayerPrefs cannot store a long directly.
			PlayerPrefs.SetString("potionEarning", startup.potionEarning.ToString());
			PlayerPrefs.SetInt("potionEarningRange", startup.potionEarningRange);
			
			PlayerPrefs.SetString("potionshop3earning", startup.potionshop3earning.ToString());
			PlayerPrefs.SetInt("potionshop3EarningRange", startup.potionshop3EarningRange);
			
			PlayerPrefs.SetInt("priceRangePotion3", startup.priceRangePotion3);
			
			PlayerPrefs.SetInt("potionshop3owned", startup.potionshop3owned);
			PlayerPrefs.SetString("potionshop3price", startup.potionshop3price.ToString());
			PlayerPrefs.SetInt("potionshop3priceRange", startup.potionshop3priceRange);
			
			// Nothing is saved unless the purchase succeeded.
			PlayerPrefs.Save();
		}
	}

	void writeTexts(){
		// Only 10 and 100 take the plural "SHOPS". Every other multiplier value gets the singular
		// wording.
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10)
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck(startup.potionshop3price, startup.buyMultiplier, startup.priceRangePotion3, priceText);
		}
		else
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck(startup.potionshop3price, startup.buyMultiplier, startup.priceRangePotion3, priceText);
		}
			
		youOwnText.text = "YOU OWN: " + startup.potionshop3owned;
	}

}
