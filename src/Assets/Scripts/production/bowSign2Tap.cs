/*
 * Drives the copper bows sign, the second bow shop. A tap computes the cost of buying
 * startup.buyMultiplier shops. Only if money covers it does the tap call buyScript.buy with the
 * second bow shop's price, range, owned count and earnings by reference. Afterwards it plays the
 * buy sound when effects are on, rewrites the sign texts and saves the bow totals and this shop's
 * values to PlayerPrefs. Start looks up the texts by scene path before the first writeTexts.
 */
using UnityEngine;
using UnityEngine.UI;

public class bowSign2Tap : MonoBehaviour {
	private int bowshop2fixedvalue;
	private GameObject buySnd;
	
	private Text moneyText;
	private Text signTitle;
	private Text priceText;
	private Text youOwnText;
	private Text prodEarningText;
	
	private Text earningText;
	
	public Animator tapAnimation;
	
	
	private startup startupScript;
	
	// Use this for initialization
	void Start () 
	{
		buySnd = GameObject.Find ("buySnd");
		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text>();
		signTitle = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/copperBowsTitle").GetComponent<Text>();
		priceText = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/copperBowsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/copperBowsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/copperBowsEarning").GetComponent<Text>();

		earningText = GameObject.Find ("Canvas/earningText").GetComponent<Text>();
		
		startupScript = GameObject.Find ("Main Camera").GetComponent<startup>();
		
		writeTexts ();
	}
	/// <summary>
	/// Index 2 selects the second overlay in checkBuyable; this call only changes colours.
	/// </summary>
	void callCheckBuyable(){
		checkBuyable.check (startup.bowshop2price, startup.priceRangeBow2, 2,  signTitle, priceText, youOwnText, prodEarningText);
	}
	void OnMouseDown(){
		// Mirrors the first two steps of buyScript.buy to test affordability before committing the
		// purchase.
		long each = calculatePrice.calculate (startup.bowshop2price, startup.buyMultiplier, startup.priceRangeBow2);
		each = calculatePrice.checkPricePop (each, startup.priceRangeBow2);
		// The purchase needs money at or above the cost and a money range at least as high as the
		// price range.
		if (startup.money >= moneyFunctions.checkSubtraction (each, startup.priceRangeBow2) && startup.moneyRange >= startup.priceRangeBow2){
			buyScript.buy (ref startup.bowshop2price, ref startup.priceRangeBow2, ref startup.bowshop2owned, ref startup.bowshop2earning, ref startup.bowEarning, startup.bowshop2fixedvalue, prodEarningText, earningText, startup.copperBowshops100, startupScript.achievementSprite[5], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource> ().Play ();
			}
			
			writeTexts ();
			
			// bowEarning is the category total that buy also changed; PlayerPrefs takes longs only
			// as strings, and Save writes all keys out at once.
			PlayerPrefs.SetString ("bowEarning", startup.bowEarning.ToString ());
			PlayerPrefs.SetInt ("bowEarningRange", startup.bowEarningRange);
			PlayerPrefs.SetString ("bowshop2earning", startup.bowshop2earning.ToString ());
			PlayerPrefs.SetInt ("bowshop2EarningRange", startup.bowshop2EarningRange);
			PlayerPrefs.SetInt ("priceRangeBow2", startup.priceRangeBow2);
			PlayerPrefs.SetInt ("bowshop2owned", startup.bowshop2owned);
			PlayerPrefs.SetString ("bowshop2price", startup.bowshop2price.ToString ());
			PlayerPrefs.SetInt ("bowshop2priceRange", startup.bowshop2priceRange);
			PlayerPrefs.Save ();
		}
	}
	
	void writeTexts(){
		// Plural wording is used for multipliers 10 and 100 only.
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10){
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck (startup.bowshop2price, startup.buyMultiplier, startup.priceRangeBow2, priceText);
		}
		else {
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck (startup.bowshop2price, startup.buyMultiplier, startup.priceRangeBow2, priceText);
		}
		
		youOwnText.text = "YOU OWN: "+startup.bowshop2owned;
	}
}
