/*
 * Shows a yes/no confirmation pop-up on tap, then polls two static button flags
 * (yesBtnTap.yesBtnPressed and noBtnTap.noBtnPressed) until one is set. On yes, it writes starting
 * values into the static game state on startup, the quest fields on the questsSignTap instance,
 * and the static upgradesSignTap and aspectTextTap arrays, saving each value to PlayerPrefs under
 * a key with the same name. It then refreshes the multiplier, majols and earning texts and the
 * wall sprite. Start must run before the first tap, because OnMouseDown and the reset use the
 * components it caches.
 */
using UnityEngine;
using UnityEngine.UI;

public class resetDataBtnTap : MonoBehaviour {

	// variables
	private startup startupScript;
	/// <summary>
	/// Cached in Start by scene path and used by OnMouseDown to open the confirmation message.
	/// </summary>
	private popUpMessage popUpMessageScript;
	/// <summary>
	/// Owns the per-instance quest fields that the reset overwrites; selectedHero is static on
	/// questsSignTap and is reached through the type instead.
	/// </summary>
	private questsSignTap questsSignTapScript;
	/// <summary>
	/// This field and the three below it are looked up by scene path inside the yes branch each
	/// time it runs, not in Start.
	/// </summary>
	private Text earningText;
	private SpriteRenderer wall;
	private Text currentEarningMultiplierText;
	private Text majolsText;

	// Use this for initialization
	void Start () {
		// GameObject.Find returns null when no object has that name or path, so a missing object
		// makes GetComponent throw here, and the later taps fail.
		startupScript = GameObject.Find ("Main Camera").GetComponent<startup>();
		popUpMessageScript = GameObject.Find ("Canvas/messageFrameImg").GetComponent<popUpMessage>();
		questsSignTapScript = GameObject.Find ("homescreen/questsSign").GetComponent<questsSignTap>();
	
	}

	// script responsible for Reset Data button
	void OnMouseDown () {

		// open pop up messages for Reset Data button
		popUpMessageScript.popUp ("Are you sure you want to delete ALL data?", 1);
		// The font size is set on the popUpMessage's own Text, so it stays at 44 until something
		// else changes it. The next step starts polling, with a period equal to the Time.deltaTime
		// of the frame in which the tap happened; that value is fixed when the call is made.
		popUpMessageScript.messageText.fontSize = 44;
			
		// invoke polling function for pop up message button selection
		InvokeRepeating ("checkYesBtnPress", 0f, Time.deltaTime);
	}

	// check if yes or no buttons have been pressed in pop up message
	void checkYesBtnPress () {

		// if YES button pressed, RESET ALL DATA
		if (yesBtnTap.yesBtnPressed == true) {
			// The flag is cleared before anything else. Otherwise it would still be true on the
			// next tap, and the first poll after that tap would reset everything again without
			// waiting for an answer.
			yesBtnTap.yesBtnPressed = false;
			// Flags are stored as 1 and counters as 0. daysPassed is changed only in memory here,
			// with no PlayerPrefs write beside it.
			startup.firstTimePlay = 1;
			PlayerPrefs.SetInt ("firstTimePlay", 1);
			startup.firstTimeDailyReward = 1;
			PlayerPrefs.SetInt ("firstTimeDailyReward", 1);
			startup.daysPassed = 0;
			// The multiplier must be reset before the fixed values below, because each of those is
			// a constant times earningMultiplier. With 1, swordshop1fixedvalue becomes 10 * 1 =
			// 10.
			startup.earningMultiplier = 1;
			PlayerPrefs.SetInt ("earningMultiplier", startup.earningMultiplier);
			// The options text is rebuilt from the new multiplier, so it reads "CURRENT EARNING
			// MULTIPLIER: x1".
			currentEarningMultiplierText = GameObject.Find ("Canvas/optionsScreenText/currentEarningMultiplierText").GetComponent<Text>();
			currentEarningMultiplierText.text = "CURRENT EARNING MULTIPLIER: x" + startup.earningMultiplier;
			startup.moneyRangeRequired = 2;
			PlayerPrefs.SetInt ("moneyRangeRequired", startup.moneyRangeRequired);
			// PlayerPrefs stores only int, float and string. Money, the earnings, the shop prices
			// and the quest rewards are therefore saved with SetString through ToString, while
			// ranges, counts and fixed values use SetInt.
			startup.money = 0;
			PlayerPrefs.SetString ("money", startup.money.ToString());
			startup.moneyRange = 1;
			PlayerPrefs.SetInt ("moneyRange", startup.moneyRange);
			startup.earning = 0;
			PlayerPrefs.SetString ("earning", startup.earning.ToString());
			startup.earningRange = 1;
			PlayerPrefs.SetInt ("earningRange", startup.earningRange);
			startup.majols = 0;
			PlayerPrefs.SetInt ("majols", startup.majols);
			// The on-screen majols count is refreshed right away to show 0.
			majolsText = GameObject.Find("Canvas/majolsText").GetComponent<Text>();
			majolsText.text = startup.majols.ToString();
			startup.allShopsOwned100 = 0;
			PlayerPrefs.SetInt ("allShopsOwned100", startup.allShopsOwned100);
			// Wall index 0 matches the sprite at index 0 of the wall sprite arrays, which is
			// applied at the end of the reset.
			startup.selectedWall = 0;
			PlayerPrefs.SetInt ("selectedWall", startup.selectedWall);
			startup.swordEarning = 0;
			PlayerPrefs.SetString ("swordEarning", startup.swordEarning.ToString());
			startup.bowEarning = 0;
			PlayerPrefs.SetString("bowEarning", startup.bowEarning.ToString());
			startup.staffEarning = 0;
			PlayerPrefs.SetString ("staffEarning", startup.staffEarning.ToString());
			startup.potionEarning = 0;
			PlayerPrefs.SetString ("potionEarning", startup.potionEarning.ToString());
			startup.swordEarningRange = 1;
			PlayerPrefs.SetInt ("swordEarningRange", startup.swordEarningRange);
			startup.bowEarningRange = 1;
			PlayerPrefs.SetInt ("bowEarningRange", startup.bowEarningRange);
			startup.staffEarningRange = 1;
			PlayerPrefs.SetInt ("staffEarningRange", startup.staffEarningRange);
			startup.potionEarningRange = 1;
			PlayerPrefs.SetInt ("potionEarningRange", startup.potionEarningRange);
			// Starting base earnings per shop tier: sword 10/24/46, bow 11/26/50, staff 12/28/54,
			// potion 16/31/60. Each is scaled by the multiplier just set to 1 and saved as an int.
			startup.swordshop1fixedvalue = 10 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("swordshop1fixedvalue", startup.swordshop1fixedvalue);
			startup.swordshop2fixedvalue = 24 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("swordshop2fixedvalue", startup.swordshop2fixedvalue);
			startup.swordshop3fixedvalue = 46 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("swordshop3fixedvalue", startup.swordshop3fixedvalue);
			startup.bowshop1fixedvalue = 11 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("bowshop1fixedvalue", startup.bowshop1fixedvalue);
			startup.bowshop2fixedvalue = 26 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("bowshop2fixedvalue", startup.bowshop2fixedvalue);
			startup.bowshop3fixedvalue = 50 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("bowshop3fixedvalue", startup.bowshop3fixedvalue);
			startup.staffshop1fixedvalue = 12 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("staffshop1fixedvalue", startup.staffshop1fixedvalue);
			startup.staffshop2fixedvalue = 28 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("staffshop2fixedvalue", startup.staffshop2fixedvalue);
			startup.staffshop3fixedvalue = 54 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("staffshop3fixedvalue", startup.staffshop3fixedvalue);
			startup.potionshop1fixedvalue = 16 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("potionshop1fixedvalue", startup.potionshop1fixedvalue);
			startup.potionshop2fixedvalue = 31 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("potionshop2fixedvalue", startup.potionshop2fixedvalue);
			startup.potionshop3fixedvalue = 60 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("potionshop3fixedvalue", startup.potionshop3fixedvalue);
			// Every shop is reset with the same six steps: earning 0, its EarningRange 1, its
			// priceRange<Type><n> 1, owned 0, a starting price, and its <shop>priceRange 0. These
			// are two separate range fields with different reset values.
			startup.swordshop1earning = 0;
			PlayerPrefs.SetString ("swordshop1earning", startup.swordshop1earning.ToString());
			startup.swordshop1EarningRange = 1;
			PlayerPrefs.SetInt ("swordshop1EarningRange", startup.swordshop1EarningRange);
			startup.priceRangeSword1 = 1;
			PlayerPrefs.SetInt ("priceRangeSword1", startup.priceRangeSword1);
			startup.swordshop1owned = 0;
			PlayerPrefs.SetInt ("swordshop1owned", startup.swordshop1owned);
			// Starting prices rise with the tier: sword 40, 420 and 1230, bow 50, 450 and 1300,
			// staff 60, 480 and 1370, potion 80, 530 and 1470.
			startup.swordshop1price = 40;
			PlayerPrefs.SetString ("swordshop1price", startup.swordshop1price.ToString());
			startup.swordshop1priceRange = 0;
			PlayerPrefs.SetInt ("swordshop1priceRange", startup.swordshop1priceRange);
			startup.swordshop2earning = 0;
			PlayerPrefs.SetString ("swordshop2earning", startup.swordshop2earning.ToString());
			startup.swordshop2EarningRange = 1;
			PlayerPrefs.SetInt ("swordshop2EarningRange", startup.swordshop2EarningRange);
			startup.priceRangeSword2 = 1;
			PlayerPrefs.SetInt ("priceRangeSword2", startup.priceRangeSword2);
			startup.swordshop2owned = 0;
			PlayerPrefs.SetInt ("swordshop2owned", startup.swordshop2owned);
			startup.swordshop2price = 420;
			PlayerPrefs.SetString ("swordshop2price", startup.swordshop2price.ToString());
			startup.swordshop2priceRange = 0;
			PlayerPrefs.SetInt ("swordshop2priceRange", startup.swordshop2priceRange);
			startup.swordshop3earning = 0;
			PlayerPrefs.SetString ("swordshop3earning", startup.swordshop3earning.ToString());
			startup.swordshop3EarningRange = 1;
			PlayerPrefs.SetInt ("swordshop3EarningRange", startup.swordshop3EarningRange);
			startup.priceRangeSword3 = 1;
			PlayerPrefs.SetInt ("priceRangeSword3", startup.priceRangeSword3);
			startup.swordshop3owned = 0;
			PlayerPrefs.SetInt ("swordshop3owned", startup.swordshop3owned);
			startup.swordshop3price = 1230;
			PlayerPrefs.SetString ("swordshop3price", startup.swordshop3price.ToString());
			startup.swordshop3priceRange = 0;
			PlayerPrefs.SetInt ("swordshop3priceRange", startup.swordshop3priceRange);
			// Bow shops, in the same six-step pattern as the sword shops.
			startup.bowshop1earning = 0;
			PlayerPrefs.SetString("bowshop1earning", startup.bowshop1earning.ToString());
			startup.bowshop1EarningRange = 1;
			PlayerPrefs.SetInt ("bowshop1EarningRange", startup.bowshop1EarningRange);
			startup.priceRangeBow1 = 1;
			PlayerPrefs.SetInt ("priceRangeBow1", startup.priceRangeBow1);
			startup.bowshop1owned = 0;
			PlayerPrefs.SetInt ("bowshop1owned", startup.bowshop1owned);
			startup.bowshop1price = 50;
			PlayerPrefs.SetString ("bowshop1price", startup.bowshop1price.ToString());
			startup.bowshop1priceRange = 0;
			PlayerPrefs.SetInt ("bowshop1priceRange", startup.bowshop1priceRange);
			startup.bowshop2earning = 0;
			PlayerPrefs.SetString ("bowshop2earning", startup.bowshop2earning.ToString());
			startup.bowshop2EarningRange = 1;
			PlayerPrefs.SetInt ("bowshop2EarningRange", startup.bowshop2EarningRange);
			startup.priceRangeBow2 = 1;
			PlayerPrefs.SetInt ("priceRangeBow2", startup.priceRangeBow2);
			startup.bowshop2owned = 0;
			PlayerPrefs.SetInt ("bowshop2owned", startup.bowshop2owned);
			startup.bowshop2price = 450;
			PlayerPrefs.SetString ("bowshop2price", startup.bowshop2price.ToString());
			startup.bowshop2priceRange = 0;
			PlayerPrefs.SetInt ("bowshop2priceRange", startup.bowshop2priceRange);
			startup.bowshop3earning = 0;
			PlayerPrefs.SetString ("bowshop3earning", startup.bowshop3earning.ToString());
			startup.bowshop3EarningRange = 1;
			PlayerPrefs.SetInt ("bowshop3EarningRange", startup.bowshop3EarningRange);
			startup.priceRangeBow3 = 1;
			PlayerPrefs.SetInt ("priceRangeBow3", startup.priceRangeBow3);
			startup.bowshop3owned = 0;
			PlayerPrefs.SetInt ("bowshop3owned", startup.bowshop3owned);
			startup.bowshop3price = 1300;
			PlayerPrefs.SetString ("bowshop3price", startup.bowshop3price.ToString());
			startup.bowshop3priceRange = 0;
			PlayerPrefs.SetInt ("bowshop3priceRange", startup.bowshop3priceRange);
			// Staff shops, in the same six-step pattern.
			startup.staffshop1earning = 0;
			PlayerPrefs.SetString("staffshop1earning", startup.staffshop1earning.ToString());
			startup.staffshop1EarningRange = 1;
			PlayerPrefs.SetInt ("staffshop1EarningRange", startup.staffshop1EarningRange);
			startup.priceRangeStaff1 = 1;
			PlayerPrefs.SetInt ("priceRangeStaff1", startup.priceRangeStaff1);
			startup.staffshop1owned = 0;
			PlayerPrefs.SetInt ("staffshop1owned", startup.staffshop1owned);
			startup.staffshop1price = 60;
			PlayerPrefs.SetString ("staffshop1price", startup.staffshop1price.ToString());
			startup.staffshop1priceRange = 0;
			PlayerPrefs.SetInt ("staffshop1priceRange", startup.staffshop1priceRange);
			startup.staffshop2earning = 0;
			PlayerPrefs.SetString ("staffshop2earning", startup.staffshop2earning.ToString());
			startup.staffshop2EarningRange = 1;
			PlayerPrefs.SetInt ("staffshop2EarningRange", startup.staffshop2EarningRange);
			startup.priceRangeStaff2 = 1;
			PlayerPrefs.SetInt ("priceRangeStaff2", startup.priceRangeStaff2);
			startup.staffshop2owned = 0;
			PlayerPrefs.SetInt ("staffshop2owned", startup.staffshop2owned);
			startup.staffshop2price = 480;
			PlayerPrefs.SetString ("staffshop2price", startup.staffshop2price.ToString());
			startup.staffshop2priceRange = 0;
			PlayerPrefs.SetInt ("staffshop2priceRange", startup.staffshop2priceRange);
			startup.staffshop3earning = 0;
			PlayerPrefs.SetString ("staffshop3earning", startup.staffshop3earning.ToString());
			startup.staffshop3EarningRange = 1;
			PlayerPrefs.SetInt ("staffshop3EarningRange", startup.staffshop3EarningRange);
			startup.priceRangeStaff3 = 1;
			PlayerPrefs.SetInt ("priceRangeStaff3", startup.priceRangeStaff3);
			startup.staffshop3owned = 0;
			PlayerPrefs.SetInt ("staffshop3owned", startup.staffshop3owned);
			startup.staffshop3price = 1370;
			PlayerPrefs.SetString ("staffshop3price", startup.staffshop3price.ToString());
			startup.staffshop3priceRange = 0;
			PlayerPrefs.SetInt ("staffshop3priceRange", startup.staffshop3priceRange);
			// Potion shops, in the same six-step pattern.
			startup.potionshop1earning = 0;
			PlayerPrefs.SetString ("potionshop1earning", startup.potionshop1earning.ToString());
			startup.potionshop1EarningRange = 1;
			PlayerPrefs.SetInt ("potionshop1EarningRange", startup.potionshop1EarningRange);
			startup.priceRangePotion1 = 1;
			PlayerPrefs.SetInt ("priceRangePotion1", startup.priceRangePotion1);
			startup.potionshop1owned = 0;
			PlayerPrefs.SetInt ("potionshop1owned", startup.potionshop1owned);
			startup.potionshop1price = 80;
			PlayerPrefs.SetString ("potionshop1price", startup.potionshop1price.ToString());
			startup.potionshop1priceRange = 0;
			PlayerPrefs.SetInt ("potionshop1priceRange", startup.potionshop1priceRange);
			startup.potionshop2earning = 0;
			PlayerPrefs.SetString ("potionshop2earning", startup.potionshop2earning.ToString());
			startup.potionshop2EarningRange = 1;
			PlayerPrefs.SetInt ("potionshop2EarningRange", startup.potionshop2EarningRange);
			startup.priceRangePotion2 = 1;
			PlayerPrefs.SetInt ("priceRangePotion2", startup.priceRangePotion2);
			startup.potionshop2owned = 0;
			PlayerPrefs.SetInt ("potionshop2owned", startup.potionshop2owned);
			startup.potionshop2price = 530;
			PlayerPrefs.SetString ("potionshop2price", startup.potionshop2price.ToString());
			startup.potionshop2priceRange = 0;
			PlayerPrefs.SetInt ("potionshop2priceRange", startup.potionshop2priceRange);
			startup.potionshop3earning = 0;
			PlayerPrefs.SetString ("potionshop3earning", startup.potionshop3earning.ToString());
			startup.potionshop3EarningRange = 1;
			PlayerPrefs.SetInt ("potionshop3EarningRange", startup.potionshop3EarningRange);
			startup.priceRangePotion3 = 1;
			PlayerPrefs.SetInt ("priceRangePotion3", startup.priceRangePotion3);
			startup.potionshop3owned = 0;
			PlayerPrefs.SetInt ("potionshop3owned", startup.potionshop3owned);
			startup.potionshop3price = 1470;
			PlayerPrefs.SetString ("potionshop3price", startup.potionshop3price.ToString());
			startup.potionshop3priceRange = 0;
			PlayerPrefs.SetInt ("potionshop3priceRange", startup.potionshop3priceRange);
			// Quest progress is reset on the cached questsSignTap instance found in Start, so it
			// changes the live values on that component as well as the saved ones.
			questsSignTapScript.questsUnlocked = 0;
			PlayerPrefs.SetInt ("questsUnlocked", questsSignTapScript.questsUnlocked);
			questsSignTapScript.firstTimeQuests = 1;
			PlayerPrefs.SetInt ("firstTimeQuests", questsSignTapScript.firstTimeQuests);
			questsSignTapScript.questRange = 1;
			PlayerPrefs.SetInt ("questRange", questsSignTapScript.questRange);
			questsSignTapScript.questAccepted = 0;
			PlayerPrefs.SetInt ("questAccepted", questsSignTapScript.questAccepted);
			questsSignTapScript.questCompleted = 0;
			PlayerPrefs.SetInt ("questCompleted", questsSignTapScript.questCompleted);
			questsSignTapScript.savedm = 0;
			PlayerPrefs.SetInt ("savedm", questsSignTapScript.savedm);
			questsSignTapScript.savedm1 = 0;
			PlayerPrefs.SetInt ("savedm1", questsSignTapScript.savedm1);
			// selectedHero is static, so it is reset through the type rather than the cached
			// instance.
			questsSignTap.selectedHero = 0;
			PlayerPrefs.SetInt ("selectedHero", questsSignTap.selectedHero);
			// Hero healths start at 60, 100 and 60, and their fill amounts at 1. The three
			// progress fill amounts start at 0. The fills and hiddenValue are saved with SetFloat.
			questsSignTapScript.hero1health = 60;
			PlayerPrefs.SetInt ("hero1health", questsSignTapScript.hero1health);
			questsSignTapScript.hero2health = 100;
			PlayerPrefs.SetInt ("hero2health", questsSignTapScript.hero2health);
			questsSignTapScript.hero3health = 60;
			PlayerPrefs.SetInt ("hero3health", questsSignTapScript.hero3health);
			questsSignTapScript.hiddenValue = 1;
			PlayerPrefs.SetFloat ("hiddenValue", questsSignTapScript.hiddenValue);
			questsSignTapScript.progress1FillAmount = 0;
			PlayerPrefs.SetFloat ("progress1FillAmount", questsSignTapScript.progress1FillAmount);
			questsSignTapScript.progress2FillAmount = 0;
			PlayerPrefs.SetFloat ("progress2FillAmount", questsSignTapScript.progress2FillAmount);
			questsSignTapScript.progress3FillAmount = 0;
			PlayerPrefs.SetFloat ("progress3FillAmount", questsSignTapScript.progress3FillAmount);
			questsSignTapScript.hero1healthFillAmount = 1;
			PlayerPrefs.SetFloat ("hero1healthFillAmount", questsSignTapScript.hero1healthFillAmount);
			questsSignTapScript.hero2healthFillAmount = 1;
			PlayerPrefs.SetFloat ("hero2healthFillAmount", questsSignTapScript.hero2healthFillAmount);
			questsSignTapScript.hero3healthFillAmount = 1;
			PlayerPrefs.SetFloat ("hero3healthFillAmount", questsSignTapScript.hero3healthFillAmount);
			// This value is reset to -1 rather than 0.
			questsSignTapScript.whichProgressBarSaveInt = -1;
			PlayerPrefs.SetInt ("whichProgressBarSaveInt", questsSignTapScript.whichProgressBarSaveInt);
			// Saved quest slots 1 and 2 are cleared: titles and reward strings to "", and success
			// rate, time, money reward and premium to 0. The money reward and premium are saved as
			// strings.
			questsSignTapScript.savedQuestTitle1 = "";
			PlayerPrefs.SetString ("savedQuestTitle1", questsSignTapScript.savedQuestTitle1);
			questsSignTapScript.savedSuccessRate1 = 0;
			PlayerPrefs.SetInt ("savedSuccessRate1", questsSignTapScript.savedSuccessRate1);
			questsSignTapScript.savedTime1 = 0;
			PlayerPrefs.SetInt ("savedTime1", questsSignTapScript.savedTime1);
			questsSignTapScript.savedMoneyReward1 = 0;
			PlayerPrefs.SetString ("savedMoneyReward1", questsSignTapScript.savedMoneyReward1.ToString());
			questsSignTapScript.savedMoneyReward1String = "";
			PlayerPrefs.SetString ("savedMoneyReward1String", questsSignTapScript.savedMoneyReward1String);
			questsSignTapScript.savedPremium1 = 0;
			PlayerPrefs.SetString("savedPremium1", questsSignTapScript.savedPremium1.ToString());
			questsSignTapScript.savedQuestTitle2 = "";
			PlayerPrefs.SetString ("savedQuestTitle2", questsSignTapScript.savedQuestTitle2);
			questsSignTapScript.savedSuccessRate2 = 0;
			PlayerPrefs.SetInt ("savedSuccessRate2", questsSignTapScript.savedSuccessRate2);
			questsSignTapScript.savedTime2 = 0;
			PlayerPrefs.SetInt ("savedTime2", questsSignTapScript.savedTime2);
			questsSignTapScript.savedMoneyReward2 = 0;
			PlayerPrefs.SetString ("savedMoneyReward2", questsSignTapScript.savedMoneyReward2.ToString());
			questsSignTapScript.savedMoneyReward2String = "";
			PlayerPrefs.SetString ("savedMoneyReward2String", questsSignTapScript.savedMoneyReward2String);
			questsSignTapScript.savedPremium2 = 0;
			PlayerPrefs.SetString("savedPremium2", questsSignTapScript.savedPremium2.ToString());
			// The four combined saved quest strings are also emptied.
			questsSignTapScript.savedMoneyReward = "";
			PlayerPrefs.SetString ("savedMoneyReward", questsSignTapScript.savedMoneyReward);
			questsSignTapScript.savedRewardRange = "";
			PlayerPrefs.SetString ("savedRewardRange", questsSignTapScript.savedRewardRange);
			questsSignTapScript.savedPremiumReward = "";
			PlayerPrefs.SetString ("savedPremiumReward", questsSignTapScript.savedPremiumReward);
			questsSignTapScript.savedSuccessRate = "";
			PlayerPrefs.SetString ("savedSuccessRate", questsSignTapScript.savedSuccessRate);
			// Every upgrade price is first set to 100000, and then indexes 4, 5 and 6 are replaced
			// with 10, 25 and 50. With eight entries, for example, indexes 0–3 and 7 end at
			// 100000. upgradePricesRanges is indexed with the same i, so it must be at least as
			// long as upgradePricesArr. Each entry is saved under "upgradePrice" + i and
			// "upgradePriceRange" + i.
			for (var i = 0; i < upgradesSignTap.upgradePricesArr.Length; i++) {
				upgradesSignTap.upgradePricesArr[i] = 100000;
				if (i == 4) {
					upgradesSignTap.upgradePricesArr[i] = 10;
				} else if (i == 5) {
					upgradesSignTap.upgradePricesArr[i] = 25;
				} else if (i == 6) {
					upgradesSignTap.upgradePricesArr[i] = 50;
				}
				upgradesSignTap.upgradePricesRanges[i] = 1;
				PlayerPrefs.SetString ("upgradePrice" + i, upgradesSignTap.upgradePricesArr[i].ToString());
				PlayerPrefs.SetString ("upgradePriceRange" + i, upgradesSignTap.upgradePricesRanges[i].ToString());
			}
			// Each aspect upgrade is marked as not bought (0) and saved under
			// "aspectUpgradeBought" + index.
			for (var j = 0; j < aspectTextTap.aspectUpgradeBought.Length; j++) {
				aspectTextTap.aspectUpgradeBought[j] = 0;
				PlayerPrefs.SetInt ("aspectUpgradeBought"+j.ToString(), aspectTextTap.aspectUpgradeBought[j]);
			}

			// reset earning text
			earningText = GameObject.Find("Canvas/earningText").GetComponent<Text>();
			// The earning display is refreshed after the reset. The method is given only the Text
			// component to update.
			checkUnits.earningUnitsCheck (earningText);

			// reset wall sprite to default
			startupScript = GameObject.Find ("Main Camera").GetComponent<startup>();
			// Only the Portrait and LandscapeLeft orientations are handled. In any other
			// orientation the wall keeps its current sprite, although selectedWall is already 0.
			wall = GameObject.Find ("wall").GetComponent<SpriteRenderer>();
			if (Screen.orientation == ScreenOrientation.Portrait) {
				wall.sprite = startupScript.portraitWallSprites[0];
			} else if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
				wall.sprite = startupScript.landscapeWallSprites[0];
			}
			// CancelInvoke with no arguments stops every repeating invoke on this behaviour, which
			// ends the polling. Repeated taps that each started their own polling are stopped
			// together.
			CancelInvoke();
		} else if (noBtnTap.noBtnPressed == true) {
			// "No" clears its flag and stops polling without changing any data. If neither flag is
			// set, the poll just runs again at the next interval.
			noBtnTap.noBtnPressed = false;
			CancelInvoke();
		}
	}
}
