/*
 * Handles the small HP potions sign, the first potion shop. When the player can pay, a tap buys
 * startup.buyMultiplier shops. buyScript.buy charges the money and updates the first potion shop's
 * price, range, owned count and earnings, plus the potion category total, all passed by reference.
 * After a purchase the tap plays the buy sound when sfxOn is 1, redraws the sign and stores the
 * new values in PlayerPrefs. Start finds the sign's texts by scene path and draws them once.
 */
using UnityEngine;
using UnityEngine.UI;

public class potionSign1Tap : MonoBehaviour {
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
		signTitle = GameObject.Find ("Canvas/productionScreen/potionsShopsTexts/smallHPpotionsTitle").GetComponent<Text>();
		priceText = GameObject.Find ("Canvas/productionScreen/potionsShopsTexts/smallHPpotionsBuyFor").GetComponent<Text>();
		youOwnText = GameObject.Find ("Canvas/productionScreen/potionsShopsTexts/smallHPpotionsYouOwn").GetComponent<Text>();
		prodEarningText = GameObject.Find ("Canvas/productionScreen/potionsShopsTexts/smallHPpotionsEarning").GetComponent<Text>();
		
		earningText = GameObject.Find ("Canvas/earningText").GetComponent<Text>();
		
		startupScript = GameObject.Find ("Main Camera").GetComponent<startup>();
		
		writeTexts ();
	}
	
	/// <summary>
	/// Uses sign index 1, so the first overlay in checkBuyable dims or clears for this sign.
	/// </summary>
	void callCheckBuyable(){
		checkBuyable.check (startup.potionshop1price, startup.priceRangePotion1, 1,  signTitle, priceText, youOwnText, prodEarningText);
	}

	void OnMouseDown(){
		// Cost of the whole batch, built as in checkBuyable so the tap and the greyed look agree.
		long each = calculatePrice.calculate (startup.potionshop1price, startup.buyMultiplier, startup.priceRangePotion1);
		each = calculatePrice.checkPricePop (each, startup.priceRangePotion1);
		// Does nothing when money or its range is below the cost or the price range.
		if (startup.money >= moneyFunctions.checkSubtraction (each, startup.priceRangePotion1) && startup.moneyRange >= startup.priceRangePotion1){
			buyScript.buy (ref startup.potionshop1price, ref startup.priceRangePotion1, ref startup.potionshop1owned, ref startup.potionshop1earning, ref startup.potionEarning, startup.potionshop1fixedvalue, prodEarningText, earningText, startup.smallPotionshops100, startupScript.achievementSprite[3], tapAnimation);
			
			if (startup.sfxOn == 1){
				buySnd.GetComponent<AudioSource> ().Play ();
			}
			
			writeTexts ();
			
			// buy raised potionEarning along with this shop's earning. Long values go through
			// SetString because PlayerPrefs has no long setter, and Save writes them out at once.
			PlayerPrefs.SetString ("potionEarning", startup.potionEarning.ToString ());
			PlayerPrefs.SetInt ("potionEarningRange", startup.potionEarningRange);
			PlayerPrefs.SetString ("potionshop1earning", startup.potionshop1earning.ToString ());
			PlayerPrefs.SetInt ("potionshop1EarningRange", startup.potionshop1EarningRange);
			PlayerPrefs.SetInt ("priceRangePotion1", startup.priceRangePotion1);
			PlayerPrefs.SetInt ("potionshop1owned", startup.potionshop1owned);
			PlayerPrefs.SetString ("potionshop1price", startup.potionshop1price.ToString ());
			PlayerPrefs.SetInt ("potionshop1priceRange", startup.potionshop1priceRange);
			PlayerPrefs.Save ();
		}
	}
	void writeTexts(){
		// Multipliers 10 and 100 use "SHOPS"; any other value uses "SHOP".
		if (startup.buyMultiplier == 100 || startup.buyMultiplier == 10){
			priceText.text = "BUY " + startup.buyMultiplier + " SHOPS FOR " + calculatePrice.calculateAndCheck (startup.potionshop1price, startup.buyMultiplier, startup.priceRangePotion1, priceText);
		}
		else {
			priceText.text = "BUY " + startup.buyMultiplier + " SHOP FOR " + calculatePrice.calculateAndCheck (startup.potionshop1price, startup.buyMultiplier, startup.priceRangePotion1, priceText);
		}
		
		youOwnText.text = "YOU OWN: "+startup.potionshop1owned;
	}
}
