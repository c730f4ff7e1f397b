/*
 * Performs a purchase for whichever shop sign calls buy. The caller's price, range, owned count
 * and earnings arrive by reference. buy charges money, adds startup.buyMultiplier shops, raises
 * earnings, rebuilds total earning, stores the batch cost as the new price and saves money and
 * earning. It also starts the tap animation and unlocks the per-shop and all-shops achievements.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyScript : MonoBehaviour {
	
	private static SpriteRenderer whiteSign1; 
	private static SpriteRenderer whiteSign2;
	private static SpriteRenderer whiteSign3;
	
	private static Color color1;
	private static Color color2;
	private static Color color3;
	
	// Use this for initialization
	void Start () 
	{
		whiteSign1 = GameObject.Find ("whiteSigns/whiteSign").GetComponent<SpriteRenderer>();
		whiteSign2 = GameObject.Find ("whiteSigns/whiteSign (1)").GetComponent<SpriteRenderer>();
		whiteSign2 = GameObject.Find ("whiteSigns/whiteSign (2)").GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public static void buy(ref long price, ref int priceRange, ref int owned, ref long thisEarning, ref long categoryEarning, int fixedvalue, Text prodEarningText, Text earningText, string achievementID, Sprite achievementImg, Animator tapAnimation){
		
		long each;
		
		each = calculatePrice.calculate (price, startup.buyMultiplier, priceRange);
		each = calculatePrice.checkPricePop (each, priceRange);
		
		// Any pending startup.rangesToAdd is folded into this shop's range and then cleared, so it
		// applies once, and the money charged below uses the updated range.
		priceRange = priceRange + startup.rangesToAdd;
		startup.rangesToAdd = 0;
		
		long forPopMoney = moneyFunctions.checkSubtraction (each, priceRange);

		tapAnimation.SetInteger("animState", 1);
		
		startup.money -= forPopMoney;
		
		moneyFunctions.checkMoneyRangeDecrease (priceRange);
		
		startup.increaser = 1;
		// increaser restarts at 1 and grows only when the count before this purchase is a multiple
		// of 50. For example, owned 500 gives 500/50/10 = 1, so increaser becomes 2, while owned
		// 100 gives 0 through integer division, so it stays 1.
		if (owned % 50 == 0){
			startup.increaser += owned/50/10;
		}
		
		owned = owned + startup.buyMultiplier;
		
		thisEarning = thisEarning + fixedvalue*startup.buyMultiplier;
		checkUnits.productionUnitsCheck (thisEarning, prodEarningText);

		categoryEarning = categoryEarning + fixedvalue*startup.buyMultiplier;
		startup.earning = startup.swordEarning + startup.bowEarning + startup.staffEarning + startup.potionEarning;

		checkRanges.checkEarningRangeIncrease ();
		checkUnits.earningUnitsCheck (earningText);
		
		priceRange = checkRanges.checkPriceRangeIncrease (each, priceRange);
		
		price = each;

		PlayerPrefs.SetString ("money", startup.money.ToString ());
		PlayerPrefs.SetString ("earning", startup.earning.ToString ());
		PlayerPrefs.SetInt ("earningRange", startup.earningRange);
		
		// Fires only on the purchase that crosses 100: owned 95 with multiplier 10 ends at 105,
		// and 95 < 100, so it unlocks; later purchases do not.
		if (owned >= 100 && owned - startup.buyMultiplier < 100){
			startup.unlockAchievement (achievementID, achievementImg);
		}
		
		checkAllShopsAchievement ();
	}
	
	public static void checkAllShopsAchievement(){
		if 	(
				startup.swordshop1owned >= 100 && startup.swordshop2owned >= 100 && startup.swordshop3owned >= 100 &&
				startup.bowshop1owned >= 100 && startup.bowshop2owned >= 100 && startup.bowshop3owned >= 100 &&
				startup.staffshop1owned >= 100 && startup.staffshop2owned >= 100 && startup.staffshop3owned >= 100 &&
				startup.potionshop1owned >= 100 && startup.potionshop2owned >= 100 && startup.potionshop3owned >= 100 &&
				startup.allShopsOwned100 == 0
			)
			{
				// The flag is set and saved so later calls skip this unlock.
				startup.unlockAchievement (startup.allShops100, startup.allShops100img);
				startup.allShopsOwned100 = 1;
				PlayerPrefs.SetInt ("allShopsOwned100", 1);
			}
	}
	
}
