/*
 * Handles the steel bows sign, the third bow shop. OnMouseDown rebuilds the batch cost. When money
 * and its range suffice, it lets buyScript.buy charge the money and update startup's third bow
 * shop fields through ref parameters. It then plays the buy sound if sfxOn is 1, refreshes the
 * price and owned texts and saves everything it changed. writeTexts runs once from Start so the
 * sign shows its values before any tap.
 */
using UnityEngine;
using UnityEngine.UI;

public class bowSign3Tap : MonoBehaviour {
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
		signTitle = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/steelBowsTitle").GetComponent<Text>();
		priceText = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/steelBowsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/steelBowsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/steelBowsEarning").GetComponent<Text>();
		
		earningText = GameObject.Find ("Canvas/earningText").GetComponent<Text>();
		
		startupScript = GameObject.Find ("Main Camera").GetComponent<startup>();
		
		writeTexts ();
	}
	/// <summary>
	/// Passes 3; checkBuyable treats any index other than 1 or 2 as the third overlay.
	/// </summary>
	void callCheckBuyable(){
		checkBuyable.check (startup.bowshop3price, startup.priceRangeBow3, 3,  signTitle, priceText, youOwnText, prodEarningText);
	}
	
	void OnMouseDown(){
		// each is the cost of startup.buyMultiplier shops, passed through checkPricePop before it
		// is compared with money.
		long each = calculatePrice.calculate (startup.bowshop3price, startup.buyMultiplier, startup.priceRangeBow3);
		each = calculatePrice.checkPricePop (each, startup.priceRangeBow3);
		// If money or its range is too low, the tap is ignored, with no sound and no save.
		if (startup.money >= moneyFunctions.checkSubtraction (each, startup.priceRangeBow3) && startup.moneyRange >= startup.priceRangeBow3){
			buyScript.buy (ref startup.bowshop3price, ref startup.priceRangeBow3, ref startup.bowshop3owned, ref startup.bowshop3earning, ref startup.bowEarning, startup.bowshop3fixedvalue, prodEarningText, earningText, startup.steelBowshops100, startupScript.achievementSprite[9], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource> ().Play ();
			}
			
			writeTexts ();
			
			// Prices and earnings are longs and are saved with SetString; range and count values
			// fit SetInt.
			PlayerPrefs.SetString ("bowEarning", startup.bowEarning.ToString ());
			PlayerPrefs.SetInt ("bowEarningRange", startup.bowEarningRange);
			PlayerPrefs.SetString ("bowshop3earning", startup.bowshop3earning.ToString ());
			PlayerPrefs.SetInt ("bowshop3EarningRange", startup.bowshop3EarningRange);
			PlayerPrefs.SetInt ("priceRangeBow3", startup.priceRangeBow3);
			PlayerPrefs.SetInt ("bowshop3owned", startup.bowshop3owned);
			PlayerPrefs.SetString ("bowshop3price", startup.bowshop3price.ToString ());
			PlayerPrefs.SetInt ("bowshop3priceRange", startup.bowshop3priceRange);
			PlayerPrefs.Save ();
		}
	}
	void writeTexts(){
		// With multiplier 10 the text reads "BUY 10 SHOPS FOR" plus the price; other values use
		// the singular unless the multiplier is 100.
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10){
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck (startup.bowshop3price, startup.buyMultiplier, startup.priceRangeBow3, priceText);
		}
		else {
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck (startup.bowshop3price, startup.buyMultiplier, startup.priceRangeBow3, priceText);
		}
		
		youOwnText.text = "YOU OWN: "+startup.bowshop3owned;
	}
}
