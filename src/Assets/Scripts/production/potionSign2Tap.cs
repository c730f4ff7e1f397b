/*
 * Handles taps on the medium potion shop sign. Start caches the sign's texts and the startup
 * component, then fills in the price label. OnMouseDown prices a purchase of startup.buyMultiplier
 * shops and, if it is affordable, passes the static counters on startup to buyScript.buy by
 * reference, refreshes the labels and saves to PlayerPrefs. The potion-wide earning it saves is
 * shared with the other potion signs.
 */
using UnityEngine;
using UnityEngine.UI;



public class potionSign2Tap : MonoBehaviour {

	GameObject buySnd;
	Text moneyText, signTitle, priceText, youOwnText, prodEarningText, earningText;

	public Animator tapAnimation;

	startup startupScript;

	// Use this for initialization
	void Start () {
		// Each lookup uses a full hierarchy path. If an object is renamed or moved,
		// GameObject.Find returns null and the chained GetComponent call throws, which leaves the
		// later fields unset.
		buySnd = GameObject.Find("buySnd");

		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text>();
		signTitle = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/mediumHPpotionsTitle").GetComponent<Text>();
		priceText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/mediumHPpotionsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/mediumHPpotionsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find("Canvas/productionScreen/potionsShopsTexts/mediumHPpotionsEarning").GetComponent<Text>();
		earningText = GameObject.Find("Canvas/earningText").GetComponent<Text>();
		startupScript = GameObject.Find("Main Camera").GetComponent<startup>();
		
		writeTexts();

	}
	
	void callCheckBuyable(){
		// Passes this shop's price, its price range and the literal 2, the same number as in the
		// class name, along with the four sign texts.
		checkBuyable.check(startup.potionshop2price, startup.priceRangePotion2, 2, signTitle, priceText, youOwnText, prodEarningText);
	}
	
	void OnMouseDown(){
		// The price covers buyMultiplier shops at once. It then goes through checkPricePop with
		// its range, so the comparison below uses the adjusted value.
		long price = calculatePrice.calculate(startup.potionshop2price, startup.buyMultiplier, startup.priceRangePotion2);
		price = calculatePrice.checkPricePop(price, startup.priceRangePotion2);
		
		// Both the amount check and the range check must pass. If either fails, the tap does
		// nothing: no sound, no text update and no save.
		if (startup.money >= moneyFunctions.checkSubtraction(price, startup.priceRangePotion2) && startup.moneyRange >= startup.priceRangePotion2){
			buyScript.buy(ref startup.potionshop2price, ref startup.priceRangePotion2, ref startup.potionshop2owned, ref startup.potionshop2earning, ref startup.potionEarning, startup.potionshop2fixedvalue, prodEarningText, earningText, startup.mediumPotionshops100, startupScript.achievementSprite[7], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource>().Play();
			}
			
			// Runs after buy so the label shows the updated price and count.
			writeTexts();
			
			// Long values are stored as strings because PlayerPrefs has setters only for int,
			// float and string. Save at the end flushes every key written here.
			PlayerPrefs.SetString("potionEarning", startup.potionEarning.ToString());
			PlayerPrefs.SetInt("potionEarningRange", startup.potionEarningRange);
			
			PlayerPrefs.SetString("potionshop2earning", startup.potionshop2earning.ToString());
			PlayerPrefs.SetInt("potionshop2EarningRange", startup.potionshop2EarningRange);
			
			PlayerPrefs.SetInt("priceRangePotion2", startup.priceRangePotion2);
			
			PlayerPrefs.SetInt("potionshop2owned", startup.potionshop2owned);
			PlayerPrefs.SetString("potionshop2price", startup.potionshop2price.ToString());
			PlayerPrefs.SetInt("potionshop2priceRange", startup.potionshop2priceRange);
			
			PlayerPrefs.Save();
		}
	}

	void writeTexts(){
		// For example, a multiplier of 10 gives "BUY 10 SHOPS FOR " plus the price, while 1 gives
		// "BUY 1 SHOP FOR ".
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10)
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck(startup.potionshop2price, startup.buyMultiplier, startup.priceRangePotion2, priceText);
		}
		else
		{
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck(startup.potionshop2price, startup.buyMultiplier, startup.priceRangePotion2, priceText);
		}
			
		youOwnText.text = "YOU OWN: " + startup.potionshop2owned;
	}

}
