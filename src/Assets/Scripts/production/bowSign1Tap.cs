/*
 * Handles taps on the wooden bows sign, the first bow shop. When the player can pay, a tap buys
 * the current batch of shops through buyScript.buy, passing the first bow shop's fields of startup
 * by reference. It then plays the buy sound, redraws the price and owned texts and saves the
 * changed values to PlayerPrefs. Start finds the sign's texts and the startup component by scene
 * path, so those objects must exist when the scene starts. callCheckBuyable only changes how the
 * sign looks.
 */
using UnityEngine;
using UnityEngine.UI;

public class bowSign1Tap : MonoBehaviour {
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
		signTitle = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/woodenBowsTitle").GetComponent<Text>();
		priceText = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/woodenBowsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/woodenBowsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find ("Canvas/productionScreen/bowsShopsTexts/woodenBowsEarning").GetComponent<Text>();
		
		earningText = GameObject.Find ("Canvas/earningText").GetComponent<Text>();
		
		startupScript = GameObject.Find ("Main Camera").GetComponent<startup>();
		
		writeTexts ();
	}
	/// <summary>
	/// Sign index 1 makes checkBuyable use the first dark overlay.
	/// </summary>
	void callCheckBuyable(){
		checkBuyable.check (startup.bowshop1price, startup.priceRangeBow1, 1,  signTitle, priceText, youOwnText, prodEarningText);
	}
	
	void OnMouseDown(){
		// The batch cost is computed with the same steps checkBuyable uses, so a tap is refused in
		// the same cases where the sign is shown greyed.
		long each = calculatePrice.calculate (startup.bowshop1price, startup.buyMultiplier, startup.priceRangeBow1);
		each = calculatePrice.checkPricePop (each, startup.priceRangeBow1);
		// Both the amount and the range of money must reach the cost and its range; otherwise the
		// tap does nothing.
		if (startup.money >= moneyFunctions.checkSubtraction (each, startup.priceRangeBow1) && startup.moneyRange >= startup.priceRangeBow1){
			buyScript.buy (ref startup.bowshop1price, ref startup.priceRangeBow1, ref startup.bowshop1owned, ref startup.bowshop1earning, ref startup.bowEarning, startup.bowshop1fixedvalue, prodEarningText, earningText, startup.woodenBowshops100, startupScript.achievementSprite[1], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource> ().Play ();
			}
			
			writeTexts ();
			
			// Long values are stored as strings because PlayerPrefs has no long setter.
			PlayerPrefs.SetString ("bowEarning", startup.bowEarning.ToString ());
			PlayerPrefs.SetInt ("bowEarningRange", startup.bowEarningRange);
			PlayerPrefs.SetString ("bowshop1earning", startup.bowshop1earning.ToString ());
			PlayerPrefs.SetInt ("bowshop1EarningRange", startup.bowshop1EarningRange);
			PlayerPrefs.SetInt ("priceRangeBow1", startup.priceRangeBow1);
			PlayerPrefs.SetInt ("bowshop1owned", startup.bowshop1owned);
			PlayerPrefs.SetString ("bowshop1price", startup.bowshop1price.ToString ());
			PlayerPrefs.SetInt ("bowshop1priceRange", startup.bowshop1priceRange);
			PlayerPrefs.Save ();
		}
	}
	void writeTexts(){
		// Only 10 and 100 take the plural; a multiplier of 1 gives "BUY 1 SHOP FOR" followed by
		// the price.
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10){
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck (startup.bowshop1price, startup.buyMultiplier, startup.priceRangeBow1, priceText);
		}
		else {
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck (startup.bowshop1price, startup.buyMultiplier, startup.priceRangeBow1, priceText);
		}
		
		youOwnText.text = "YOU OWN: "+startup.bowshop1owned;
	}
}
