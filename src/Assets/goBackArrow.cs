/*
 * Handles back navigation between the home screen and the production, shop, upgrades, quests and
 * options screens, and runs the "back in time" reset. Update waits for Escape to be released,
 * reads the static whichScreen, and calls the matching go-to method. Each go-to method hides
 * objects found by name, shows an Inspector list through hideAndShowObjects.hideShow, logs the
 * screen to GoogleAnalyticsV4 and writes the new whichScreen value. Returns to home also show or
 * hide the back-in-time button by comparing the money ranges kept in startup. backInTimeMessage
 * opens a pop-up and then polls the static yes/no flags; a yes doubles the earning multiplier and
 * resets money, shops, quests, upgrades and aspect purchases, both in the static fields and in
 * PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One instance serves every screen, because the methods decide what to hide from the static
/// whichScreen and from GameObject.Find lookups, not from where the arrow object sits.
/// </summary>
public class goBackArrow : MonoBehaviour {

	/// <summary>
	/// Holds the screen the back action returns from. This class only writes 0 (home) and 1
	/// (production category selection). Values 2 to 5 must come from the code that opens those
	/// screens, since it is public and static.
	/// </summary>
	public static int whichScreen = 0;

	/// <summary>
	/// Objects shown by every return to the home screen; it is filled in the Inspector.
	/// </summary>
	public List<GameObject> GameObjectsToShow1 = new List<GameObject>();
	/// <summary>
	/// Objects shown when stepping back from a shop screen to the production category selection
	/// screen.
	/// </summary>
	public List<GameObject> GameObjectsToShow2 = new List<GameObject>();
	private GameObject[] GameObjectArray;
	/// <summary>
	/// Looked up again on every return to home rather than cached in Start, so the sound object
	/// only has to exist when the back action runs.
	/// </summary>
	private GameObject door_lock;

	private GoogleAnalyticsV4 googleAnalytics;

	/// <summary>
	/// These twelve sign scripts are never assigned in this class, so they must be set in the
	/// Inspector. goToProductionCatSelectionScreen dereferences every one of them.
	/// </summary>
	public swordSign1Tap swordScript1;
	public swordSign2Tap swordScript2;
	public swordSign3Tap swordScript3;
	public bowSign1Tap bowScript1;
	public bowSign2Tap bowScript2;
	public bowSign3Tap bowScript3;
	public staffSign1Tap staffScript1;
	public staffSign2Tap staffScript2;
	public staffSign3Tap staffScript3;
	public potionSign1Tap potionScript1;
	public potionSign2Tap potionScript2;
	public potionSign3Tap potionScript3;

	/// <summary>
	/// Only looked up during the reset, where it supplies the wall sprite arrays.
	/// </summary>
	private startup startupScript;
	private popUpMessage popUpMessageScript;
	private optionsTap optionsTapScript;
	private questsSignTap questsSignTapScript;


	/// <summary>
	/// The quest hero renderers and colliders are cached in Start so that leaving the quests screen
	/// can switch them off without searching again.
	/// </summary>
	private SpriteRenderer hero1Sprite;
	private SpriteRenderer hero2Sprite;
	private SpriteRenderer hero3Sprite;
	/// <summary>
	/// Public, so it must be set in the Inspector; it is turned off together with the heroes.
	/// </summary>
	public SpriteRenderer heroSelectionLightSprite;
	private BoxCollider2D hero1coll;
	private BoxCollider2D hero2coll;
	private BoxCollider2D hero3coll;

	/// <summary>
	/// Filled by checkBackInTimeAppearance. checkYesBtnPress also disables these two fields at the
	/// end of the reset, so checkBackInTimeAppearance must have run at least once before the reset.
	/// </summary>
	private SpriteRenderer backInTimeSpriteRenderer;
	private CircleCollider2D backInTimeColl;
	private AudioSource backInTimeSnd;
	private GameObject whiteScreen;

	/// <summary>
	/// Found only during the reset, so that checkUnits can redraw the zeroed earning.
	/// </summary>
	private Text earningText;

	/// <summary>
	/// The wall renderer whose sprite the reset puts back to the first entry.
	/// </summary>
	private SpriteRenderer wall;


	/// <summary>
	/// Caches scene references once. GameObject.Find skips inactive objects, so every path here
	/// must be active when the scene starts, or the later calls through these fields fail.
	/// </summary>
	void Start () {

		googleAnalytics = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();

		popUpMessageScript = GameObject.Find("Canvas/messageFrameImg").GetComponent<popUpMessage>();
		optionsTapScript = GameObject.Find("homescreen/options").GetComponent<optionsTap>();
		questsSignTapScript = GameObject.Find("homescreen/questsSign").GetComponent<questsSignTap>();

		// Each hero object is looked up twice, once for its renderer and once for its collider.
		hero1Sprite = GameObject.Find("questsHeroes/hero1").GetComponent<SpriteRenderer>();
		hero2Sprite = GameObject.Find("questsHeroes/hero2").GetComponent<SpriteRenderer>();
		hero3Sprite = GameObject.Find("questsHeroes/hero3").GetComponent<SpriteRenderer>();
		hero1coll = GameObject.Find("questsHeroes/hero1").GetComponent<BoxCollider2D>();
		hero2coll = GameObject.Find("questsHeroes/hero2").GetComponent<BoxCollider2D>();
		hero3coll = GameObject.Find("questsHeroes/hero3").GetComponent<BoxCollider2D>();
	
	}

	
	// Update is called once per frame
	void Update ()
	{
		// GetKeyUp fires once per release, so holding the key does not repeat the navigation.
		// Unity also reports the Android back button as Escape.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// Two presses from a shop screen trace like this: 2 leads to category selection and
			// sets 1, and 1 then leads to home and sets 0. At 0 (home) nothing happens.
			switch(whichScreen)
			{
			case 1:
				goToHomeScreen();
				checkBackInTimeAppearance();
				break;
			// This is the only case that does not land on home, so it skips the back-in-time
			// check.
			case 2:
				goToProductionCatSelectionScreen();
				break;
			case 3:
				goToHomeScreenFromUpgradesScreen();
				checkBackInTimeAppearance();
				break;
			case 4:
				goToHomeScreenFromQuestsScreen();
				checkBackInTimeAppearance();
				break;
			case 5:
				goToHomeScreenFromOptionsScreen();
				checkBackInTimeAppearance();
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Returns from the production category selection screen to home.
	/// </summary>
	public void goToHomeScreen()
	{
		List<GameObject> GameObjectsToHide = new List<GameObject>();

		// The sound is gated on startup.sfxOn being exactly 1, so any other value is silent.
		door_lock = GameObject.Find("door_lockSnd");
		if (startup.sfxOn == 1) {
			door_lock.GetComponent<AudioSource>().Play();
		}

		// Hides both the canvas text group and the scene object of the category screen before the
		// shared home list is shown.
		GameObjectsToHide.Add (GameObject.Find ("Canvas/productionScreen/productionCatSelectionTexts"));
		GameObjectsToHide.Add (GameObject.Find ("productionCatSelectionScreen"));
		hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow1);

		// Only ever enables the mark. When questCompleted is not 1 the mark keeps whatever state
		// it already had.
		if (questsSignTapScript.questCompleted == 1) {
			GameObject.Find("attentionMark").GetComponent<SpriteRenderer>().enabled = true;
		}
		
		googleAnalytics.LogScreen ("Home Screen");

		// Resetting to 0 makes a further Escape press on home do nothing.
		whichScreen = 0;
		
	}
	
	/// <summary>
	/// Steps back from whichever shop screen is open to the category selection screen.
	/// </summary>
	public void goToProductionCatSelectionScreen()
	{
		List<GameObject> GameObjectsToHide = new List<GameObject>();
		
		GameObject swordsShopsScreen = GameObject.Find("swordsShopsScreen");
		GameObject bowsShopsScreen = GameObject.Find("bowsShopsScreen");
		GameObject staffsShopsScreen = GameObject.Find("staffsShopsScreen");
		GameObject potionsShopsScreen = GameObject.Find("potionsShopsScreen");
		
		GameObject swordsShopsTexts = GameObject.Find("swordsShopsTexts");
		GameObject bowsShopsTexts = GameObject.Find("bowsShopsTexts");
		GameObject staffsShopsTexts = GameObject.Find("staffsShopsTexts");
		GameObject potionsShopsTexts = GameObject.Find("potionsShopsTexts");
		
		// Only the shop screen found active is hidden. Its texts are added along with it, because
		// the texts of a closed screen are not searched for separately.
		if (swordsShopsScreen != null) {
			GameObjectsToHide.Add(swordsShopsScreen);
			GameObjectsToHide.Add(swordsShopsTexts);
		}
		
		if (bowsShopsScreen != null) {
			GameObjectsToHide.Add(bowsShopsScreen);
			GameObjectsToHide.Add(bowsShopsTexts);
		}
		
		if (staffsShopsScreen != null) {
			GameObjectsToHide.Add(staffsShopsScreen);
			GameObjectsToHide.Add(staffsShopsTexts);
		}
		
		if (potionsShopsScreen != null) {
			GameObjectsToHide.Add(potionsShopsScreen);
			GameObjectsToHide.Add(potionsShopsTexts);
		}

		
		// Shows the category list before updateCategoryTexts runs. That matters because
		// updateCategoryTexts finds its Text objects with GameObject.Find, which only returns
		// active objects.
		hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow2);
		
		// Stops any repeating callCheckBuyable on each sign script. When none is scheduled this
		// does nothing, so all twelve can be cancelled without knowing which shop was open.
		swordScript1.CancelInvoke("callCheckBuyable");
		swordScript2.CancelInvoke("callCheckBuyable");
		swordScript3.CancelInvoke("callCheckBuyable");
		
		bowScript1.CancelInvoke("callCheckBuyable");
		bowScript2.CancelInvoke("callCheckBuyable");
		bowScript3.CancelInvoke("callCheckBuyable");
		
		staffScript1.CancelInvoke("callCheckBuyable");
		staffScript2.CancelInvoke("callCheckBuyable");
		staffScript3.CancelInvoke("callCheckBuyable");
		
		potionScript1.CancelInvoke("callCheckBuyable");
		potionScript2.CancelInvoke("callCheckBuyable");
		potionScript3.CancelInvoke("callCheckBuyable");


		// The three black sign overlays are addressed by their hierarchy paths, including the "
		// (1)" and " (2)" suffixes.
		GameObject blackSign1 = GameObject.Find ("blackSigns/blackSign");
		GameObject blackSign2 = GameObject.Find ("blackSigns/blackSign (1)");
		GameObject blackSign3 = GameObject.Find ("blackSigns/blackSign (2)");

		SpriteRenderer sr1 = blackSign1.GetComponent<SpriteRenderer>();
		SpriteRenderer sr2 = blackSign2.GetComponent<SpriteRenderer>();
		SpriteRenderer sr3 = blackSign3.GetComponent<SpriteRenderer>();

		// Color is a struct, so each color is copied, its alpha set to 0 for full transparency,
		// and then assigned back. Changing sr.color.a directly would not change the renderer.
		Color c1 = sr1.color;
		Color c2 = sr2.color;
		Color c3 = sr3.color;

		c1.a = 0f;
		sr1.color = c1;

		c2.a = 0f;
		sr2.color = c2;

		c3.a = 0f;
		sr3.color = c3;
		
		// Refreshes the counts and earnings each time the category screen is reached, so values
		// changed on a shop screen show up here.
		updateCategoryTexts();

		googleAnalytics.LogScreen ("Production Category Selection Screen");
		
		// Marks the category screen, so the next Escape goes home through case 1.
		whichScreen = 1;

	}

	/// <summary>
	/// Static, so it can run without an instance. It rewrites the four category labels and saves
	/// the category earnings. Each category follows the same steps: sum the owned shops, let
	/// checkRanges adjust the earning, fold startup.rangesToAdd into that category's range, then
	/// format the text.
	/// </summary>
	public static void updateCategoryTexts(){
		
		// Paths are absolute under Canvas. If productionCatSelectionTexts is inactive, Find
		// returns null and the GetComponent call fails.
		Text totalSwordsShopsText = GameObject.Find ("Canvas/productionScreen/productionCatSelectionTexts/totalSwordsShopsText").GetComponent<Text> ();
		Text totalSwordsShopsEarningText = GameObject.Find ("Canvas/productionScreen/productionCatSelectionTexts/totalSwordsShopsEarningText").GetComponent<Text> ();
		// The shop count is the plain sum of the three tiers. For example, 2 + 1 + 0 owned gives
		// "3 SWORD SHOPS".
		int totalSwords = startup.swordshop1owned + startup.swordshop2owned + startup.swordshop3owned;
		totalSwordsShopsText.text = totalSwords + " SWORD SHOPS";
		// Earning is passed by ref, so the call can change startup.swordEarning in place, using
		// the current range.
		checkRanges.checkCategoryEarningRangeIncrease(ref startup.swordEarning, startup.swordEarningRange);
		// Whatever the check left in rangesToAdd raises this category's range. The value is then
		// zeroed so it cannot leak into the bow, staff or potion range that follows.
		startup.swordEarningRange += startup.rangesToAdd;
		startup.rangesToAdd = 0;
		// Formats the earning with its range into the label. This runs after the range update, so
		// the text matches the stored range.
		totalSwordsShopsEarningText.text = "EARNING " + checkUnits.categoryEarningUnitsCheck (startup.swordEarning, startup.swordEarningRange);

		Text totalBowsShopsText = GameObject.Find ("Canvas/productionScreen/productionCatSelectionTexts/totalBowsShopsText").GetComponent<Text> ();
		Text totalBowsShopsEarningText = GameObject.Find ("Canvas/productionScreen/productionCatSelectionTexts/totalBowsShopsEarningText").GetComponent<Text> ();
		int totalBows = startup.bowshop1owned + startup.bowshop2owned + startup.bowshop3owned;
		totalBowsShopsText.text = totalBows + " BOWS SHOPS";	
		checkRanges.checkCategoryEarningRangeIncrease(ref startup.bowEarning, startup.bowEarningRange);
		startup.bowEarningRange += startup.rangesToAdd;
		startup.rangesToAdd = 0;
		totalBowsShopsEarningText.text = "EARNING " + checkUnits.categoryEarningUnitsCheck (startup.bowEarning, startup.bowEarningRange);

		Text totalStaffsShopsText = GameObject.Find ("Canvas/productionScreen/productionCatSelectionTexts/totalStaffsShopsText").GetComponent<Text> ();
		Text totalStaffsShopsEarningText = GameObject.Find ("Canvas/productionScreen/productionCatSelectionTexts/totalStaffsShopsEarningText").GetComponent<Text> ();
		int totalStaffs = startup.staffshop1owned + startup.staffshop2owned + startup.staffshop3owned;
		totalStaffsShopsText.text = totalStaffs + " STAFFS SHOPS";
		checkRanges.checkCategoryEarningRangeIncrease(ref startup.staffEarning, startup.staffEarningRange);
		startup.staffEarningRange += startup.rangesToAdd;
		startup.rangesToAdd = 0;
		totalStaffsShopsEarningText.text = "EARNING " + checkUnits.categoryEarningUnitsCheck (startup.staffEarning, startup.staffEarningRange);

		Text totalPotionsShopsText = GameObject.Find ("Canvas/productionScreen/productionCatSelectionTexts/totalPotionsShopsText").GetComponent<Text> ();
		Text totalPotionsShopsEarningText = GameObject.Find ("Canvas/productionScreen/productionCatSelectionTexts/totalPotionsShopsEarningText").GetComponent<Text> ();
		int totalPotions = startup.potionshop1owned + startup.potionshop2owned + startup.potionshop3owned;
		totalPotionsShopsText.text = totalPotions + " POTIONS SHOPS";
		checkRanges.checkCategoryEarningRangeIncrease(ref startup.potionEarning, startup.potionEarningRange);
		startup.potionEarningRange += startup.rangesToAdd;
		startup.rangesToAdd = 0;
		totalPotionsShopsEarningText.text = "EARNING " + checkUnits.categoryEarningUnitsCheck (startup.potionEarning, startup.potionEarningRange);
		
		// Save the earnings and their ranges (for speed increase) in case they have been increased.
		
		PlayerPrefs.SetString ("swordEarning", startup.swordEarning.ToString ());
		// Earnings are saved as strings through ToString, while their ranges below go in as ints.
		PlayerPrefs.SetString ("bowEarning", startup.bowEarning.ToString ());
		PlayerPrefs.SetString ("staffEarning", startup.staffEarning.ToString ());
		PlayerPrefs.SetString ("potionEarning", startup.potionEarning.ToString ());
		// The ranges are saved even when nothing changed, which keeps PlayerPrefs equal to the
		// static fields after every visit.
		PlayerPrefs.SetInt ("swordEarningRange", startup.swordEarningRange);
		PlayerPrefs.SetInt ("bowEarningRange", startup.bowEarningRange);
		PlayerPrefs.SetInt ("staffEarningRange", startup.staffEarningRange);
		PlayerPrefs.SetInt ("potionEarningRange", startup.potionEarningRange);
		
	}
	
	/// <summary>
	/// Returns home from the upgrades area, which has three possible scroll views.
	/// </summary>
	public void goToHomeScreenFromUpgradesScreen() 
	{
		List<GameObject> GameObjectsToHide = new List<GameObject>();
		
		door_lock = GameObject.Find("door_lockSnd");
		if (startup.sfxOn == 1) {
			door_lock.GetComponent<AudioSource>().Play();
		}
		
		// Each scroll view is added only when found active. Find is called a second time to get
		// the object that is added.
		if (GameObject.Find ("Canvas/upgrades ScrollRect") != null) {
			GameObjectsToHide.Add (GameObject.Find ("Canvas/upgrades ScrollRect"));
		}
		
		if (GameObject.Find ("Canvas/aspect ScrollRect") != null) {
			GameObjectsToHide.Add (GameObject.Find ("Canvas/aspect ScrollRect"));
		}
		
		if (GameObject.Find ("Canvas/shop ScrollRect") != null) {
			GameObjectsToHide.Add (GameObject.Find ("Canvas/shop ScrollRect"));
		}
		
		// The shared screen object is added without a null check, so it is expected to be active
		// whenever this runs.
		GameObjectsToHide.Add (GameObject.Find ("upgradesAndShopScreen"));
		hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow1);
		

		if (questsSignTapScript.questCompleted == 1) {
			GameObject.Find("attentionMark").GetComponent<SpriteRenderer>().enabled = true;
		}

		googleAnalytics.LogScreen ("Home Screen");
		
		whichScreen = 0;
		
	}

	/// <summary>
	/// Returns home from the quests screen and also switches off the quest heroes.
	/// </summary>
	public void goToHomeScreenFromQuestsScreen() 
	{
		List<GameObject> GameObjectsToHide = new List<GameObject>();

		door_lock = GameObject.Find("door_lockSnd");
		if (startup.sfxOn == 1) {
			door_lock.GetComponent<AudioSource>().Play();
		}
		
		// Hides the quest scene object, its text group and its info buttons together.
		GameObjectsToHide.Add (GameObject.Find ("questsScreen"));
		GameObjectsToHide.Add (GameObject.Find ("Canvas/questsScreenText"));
		GameObjectsToHide.Add(GameObject.Find("Canvas/questsInfoBtns"));

		
		hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow1);

		// Both the renderer and the collider are turned off, so the heroes neither draw nor take
		// part in collider hits on the home screen.
		hero1Sprite.enabled = false;
		hero2Sprite.enabled = false;
		hero3Sprite.enabled = false;
		hero1coll.enabled = false;
		hero2coll.enabled = false;
		hero3coll.enabled = false;
		heroSelectionLightSprite.enabled = false;


		if (questsSignTapScript.questCompleted == 1) {
			GameObject.Find("attentionMark").GetComponent<SpriteRenderer>().enabled = true;
		}

		googleAnalytics.LogScreen ("Home Screen");
		
		whichScreen = 0;
		
	}

	
	/// <summary>
	/// Returns home from options. Unlike the other home returns, it plays no door sound.
	/// </summary>
	public void goToHomeScreenFromOptionsScreen() 
	{
		List<GameObject> GameObjectsToHide = new List<GameObject>();
		
		// Only the options text is hidden here; the options sprites and colliders are left to
		// optionsTapScript.
		GameObjectsToHide.Add (GameObject.Find ("Canvas/optionsScreenText"));
		hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow1);

		// Delegates the clean-up of the options screen's own visuals to its script.
		optionsTapScript.disableSpritesAndColliders ();
		
		if (questsSignTapScript.questCompleted == 1) {
			GameObject.Find("attentionMark").GetComponent<SpriteRenderer>().enabled = true;
		}

		googleAnalytics.LogScreen ("Home Screen");
		
		whichScreen = 0;
		
	}


	/// <summary>
	/// Shows the back-in-time button once startup.moneyRange has reached moneyRangeRequired. For
	/// example, range 3 with 3 required shows it, and range 2 hides it.
	/// </summary>
	public void checkBackInTimeAppearance() {

		// Both lookups refill the fields that checkYesBtnPress later relies on.
		backInTimeSpriteRenderer = GameObject.Find("homescreen/backInTime").GetComponent<SpriteRenderer>();
		backInTimeColl = GameObject.Find("homescreen/backInTime").GetComponent<CircleCollider2D>();

		// Both the sprite and the collider follow the same test, so a hidden button cannot be
		// tapped.
		if (startup.moneyRange >= startup.moneyRangeRequired) {
			backInTimeSpriteRenderer.enabled = true;
			backInTimeColl.enabled = true;
		} else {
			backInTimeSpriteRenderer.enabled = false;
			backInTimeColl.enabled = false;
		}
	}

	/// <summary>
	/// Opens the confirmation pop-up and starts polling for an answer.
	/// </summary>
	public void backInTimeMessage() {
		// Passes 1 as the second popUp argument, then shrinks the font afterwards so the long
		// message fits.
		popUpMessageScript.popUp ("Do you want to go back in time to increase the magic energy and get double profit? You'll lose everything except majols.", 1);
		popUpMessageScript.messageText.fontSize = 36;
		// The repeat interval is the frame time at the moment of the call, so polling runs at
		// about frame rate. The interval stays fixed after that.
		InvokeRepeating ("checkYesBtnPress", 0f, Time.deltaTime);
	}

	/// <summary>
	/// Called repeatedly until yes or no is seen. Each branch clears its flag and cancels the
	/// polling.
	/// </summary>
	private void checkYesBtnPress() {

		// The flags are static on yesBtnTap and noBtnTap. Clearing them as soon as they are read
		// means one press triggers exactly one reset.
		if (yesBtnTap.yesBtnPressed) {

			yesBtnTap.yesBtnPressed = false;

			// The back-in-time object supplies both the sound and, through the earlier check, the
			// button visuals.
			backInTimeSnd = GameObject.Find("homescreen/backInTime").GetComponent<AudioSource>();
			backInTimeSnd.Play ();

			// Shows the white overlay and sets animState to 1 on its Animator.
			whiteScreen = GameObject.Find ("homescreen/whiteScreen");
			whiteScreen.GetComponent<SpriteRenderer> ().enabled = true;
			whiteScreen.GetComponent<Animator> ().SetInteger ("animState", 1);

			/* Earning multiplier */
			
			startup.earningMultiplier *= 2;
			// The multiplier doubles on every confirmed reset, for example 1 becomes 2 and then 4.
			// It is written before the shop base values below are recomputed from it.
			PlayerPrefs.SetInt ("earningMultiplier", startup.earningMultiplier);
			
			// Money required to reach next time period
			
			startup.moneyRangeRequired += 1;
			// Each reset raises the money range needed for the next one by one, so the button
			// reappears later each time.
			PlayerPrefs.SetInt ("moneyRangeRequired", startup.moneyRangeRequired);

			/** MONEY, EARNING, ALL SHOPS AND ASPECT RESET **/

			// Number of days
			
			startup.daysPassed = 0;

			// Money
			
			startup.money = 0;
			// Money and earning are saved as strings, and their ranges restart at 1, not 0.
			PlayerPrefs.SetString ("money", startup.money.ToString ());
			
			// Range 1 is the starting range. With moneyRangeRequired just raised, the button
			// cannot qualify again right away.
			startup.moneyRange = 1;
			PlayerPrefs.SetInt ("moneyRange", startup.moneyRange);

			// Earning
			
			startup.earning = 0;
			// The total earning resets the same way as money: zeroed, saved as a string, with the
			// range back to 1.
			PlayerPrefs.SetString ("earning", startup.earning.ToString ());

			startup.earningRange = 1;
			PlayerPrefs.SetInt ("earningRange", startup.earningRange);

			// All shops reset
			
			startup.allShopsOwned100 = 0;
			// Cleared together with the other shop data.
			PlayerPrefs.SetInt ("allShopsOwned100", startup.allShopsOwned100);
			
			// Wall type reset
			
			startup.selectedWall = 0;
			// Selecting wall 0 matches the sprite index 0 chosen further down.
			PlayerPrefs.SetInt ("selectedWall", startup.selectedWall);

			// Category earning reset
			
			startup.swordEarning = 0;
			// The category earnings are zeroed and their ranges set to 1, matching what
			// updateCategoryTexts saves.
			PlayerPrefs.SetString ("swordEarning", startup.swordEarning.ToString ());
			startup.bowEarning = 0;
			PlayerPrefs.SetString ("bowEarning", startup.bowEarning.ToString ());
			startup.staffEarning = 0;
			PlayerPrefs.SetString ("staffEarning", startup.staffEarning.ToString ());
			startup.potionEarning = 0;
			PlayerPrefs.SetString ("potionEarning", startup.potionEarning.ToString ());
			
			// The ranges are all set first and then saved together.
			startup.swordEarningRange = 1;
			startup.bowEarningRange = 1;
			startup.staffEarningRange = 1;
			startup.potionEarningRange = 1;
			
			PlayerPrefs.SetInt ("swordEarningRange", startup.swordEarningRange);
			PlayerPrefs.SetInt ("bowEarningRange", startup.bowEarningRange);
			PlayerPrefs.SetInt ("staffEarningRange", startup.staffEarningRange);
			PlayerPrefs.SetInt ("potionEarningRange", startup.potionEarningRange);

			// Sword shops
			
			startup.swordshop1fixedvalue = 10 * startup.earningMultiplier;
			// Base values scale with the new multiplier. With the multiplier at 4, sword shop 1
			// gets 10 * 4 = 40, sword shop 3 gets 46 * 4 = 184, and potion shop 3 gets 60 * 4 =
			// 240.
			PlayerPrefs.SetInt ("swordshop1fixedvalue", startup.swordshop1fixedvalue);
			startup.swordshop2fixedvalue = 24 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("swordshop2fixedvalue", startup.swordshop2fixedvalue);
			startup.swordshop3fixedvalue = 46 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("swordshop3fixedvalue", startup.swordshop3fixedvalue);

			// Bow shops

			startup.bowshop1fixedvalue = 11 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("bowshop1fixedvalue", startup.bowshop1fixedvalue);
			startup.bowshop2fixedvalue = 26 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("bowshop2fixedvalue", startup.bowshop2fixedvalue);
			startup.bowshop3fixedvalue = 50 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("bowshop3fixedvalue", startup.bowshop3fixedvalue);

			// Staff shops

			startup.staffshop1fixedvalue = 12 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("staffshop1fixedvalue", startup.staffshop1fixedvalue);
			startup.staffshop2fixedvalue = 28 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("staffshop2fixedvalue", startup.staffshop2fixedvalue);
			startup.staffshop3fixedvalue = 54 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("staffshop3fixedvalue", startup.staffshop3fixedvalue);

			// Potion shops

			startup.potionshop1fixedvalue = 16 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("potionshop1fixedvalue", startup.potionshop1fixedvalue);
			startup.potionshop2fixedvalue = 31 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("potionshop2fixedvalue", startup.potionshop2fixedvalue);
			startup.potionshop3fixedvalue = 60 * startup.earningMultiplier;
			PlayerPrefs.SetInt ("potionshop3fixedvalue", startup.potionshop3fixedvalue);
			
			// Sword shop 1
			
			startup.swordshop1earning = 0;
			// Each of the twelve shops is reset the same way: earning 0, earning range 1,
			// priceRange field 1, owned 0, a fixed starting price, and price range 0.
			PlayerPrefs.SetString ("swordshop1earning", startup.swordshop1earning.ToString ());
			
			startup.swordshop1EarningRange = 1;
			PlayerPrefs.SetInt ("swordshop1EarningRange", startup.swordshop1EarningRange);
			
			startup.priceRangeSword1 = 1;
			PlayerPrefs.SetInt ("priceRangeSword1", startup.priceRangeSword1);
			
			startup.swordshop1owned = 0;
			PlayerPrefs.SetInt ("swordshop1owned", startup.swordshop1owned);

			// Starting prices do not scale with the multiplier; only the fixed values above do.
			startup.swordshop1price = 40;
			PlayerPrefs.SetString ("swordshop1price", startup.swordshop1price.ToString ());
			
			// Two price-range fields exist per shop with different reset values, 1 for
			// priceRangeSword1 and 0 for swordshop1priceRange. Both are saved.
			startup.swordshop1priceRange = 0;
			PlayerPrefs.SetInt ("swordshop1priceRange", startup.swordshop1priceRange);
			
			// Sword shop 2
			
			startup.swordshop2earning = 0;
			PlayerPrefs.SetString ("swordshop2earning", startup.swordshop2earning.ToString ());
			
			startup.swordshop2EarningRange = 1;
			PlayerPrefs.SetInt ("swordshop2EarningRange", startup.swordshop2EarningRange);
			
			startup.priceRangeSword2 = 1;
			PlayerPrefs.SetInt ("priceRangeSword2", startup.priceRangeSword2);
			
			startup.swordshop2owned = 0;
			PlayerPrefs.SetInt ("swordshop2owned", startup.swordshop2owned);

			startup.swordshop2price = 420;
			PlayerPrefs.SetString ("swordshop2price", startup.swordshop2price.ToString ());
			
			startup.swordshop2priceRange = 0;
			PlayerPrefs.SetInt ("swordshop2priceRange", startup.swordshop2priceRange);
			
			// Sword shop 3
			
			startup.swordshop3earning = 0;
			PlayerPrefs.SetString ("swordshop3earning", startup.swordshop3earning.ToString ());
			
			startup.swordshop3EarningRange = 1;
			PlayerPrefs.SetInt ("swordshop3EarningRange", startup.swordshop3EarningRange);
			
			startup.priceRangeSword3 = 1;
			PlayerPrefs.SetInt ("priceRangeSword3", startup.priceRangeSword3);
			
			startup.swordshop3owned = 0;
			PlayerPrefs.SetInt ("swordshop3owned", startup.swordshop3owned);

			startup.swordshop3price = 1230;
			PlayerPrefs.SetString ("swordshop3price", startup.swordshop3price.ToString ());
			
			startup.swordshop3priceRange = 0;
			PlayerPrefs.SetInt ("swordshop3priceRange", startup.swordshop3priceRange);
			
			// Bow shop 1
			
			startup.bowshop1earning = 0;
			PlayerPrefs.SetString ("bowshop1earning", startup.bowshop1earning.ToString ());
			
			startup.bowshop1EarningRange = 1;
			PlayerPrefs.SetInt ("bowshop1EarningRange", startup.bowshop1EarningRange);
			
			startup.priceRangeBow1 = 1;
			PlayerPrefs.SetInt ("priceRangeBow1", startup.priceRangeBow1);
			
			startup.bowshop1owned = 0;
			PlayerPrefs.SetInt ("bowshop1owned", startup.bowshop1owned);

			startup.bowshop1price = 50;
			PlayerPrefs.SetString ("bowshop1price", startup.bowshop1price.ToString ());
			
			startup.bowshop1priceRange = 0;
			PlayerPrefs.SetInt ("bowshop1priceRange", startup.bowshop1priceRange);
			
			// Bow shop 2
			
			startup.bowshop2earning = 0;
			PlayerPrefs.SetString ("bowshop2earning", startup.bowshop2earning.ToString ());
			
			startup.bowshop2EarningRange = 1;
			PlayerPrefs.SetInt ("bowshop2EarningRange", startup.bowshop2EarningRange);
			
			startup.priceRangeBow2 = 1;
			PlayerPrefs.SetInt ("priceRangeBow2", startup.priceRangeBow2);
			
			startup.bowshop2owned = 0;
			PlayerPrefs.SetInt ("bowshop2owned", startup.bowshop2owned);

			startup.bowshop2price = 450;
			PlayerPrefs.SetString ("bowshop2price", startup.bowshop2price.ToString ());
			
			startup.bowshop2priceRange = 0;
			PlayerPrefs.SetInt ("bowshop2priceRange", startup.bowshop2priceRange);
			
			// Bow shop 3
			startup.bowshop3earning = 0;
			PlayerPrefs.SetString ("bowshop3earning", startup.bowshop3earning.ToString ());
			
			startup.bowshop3EarningRange = 1;
			PlayerPrefs.SetInt ("bowshop3EarningRange", startup.bowshop3EarningRange);
			
			startup.priceRangeBow3 = 1;
			PlayerPrefs.SetInt ("priceRangeBow3", startup.priceRangeBow3);
			
			startup.bowshop3owned = 0;
			PlayerPrefs.SetInt ("bowshop3owned", startup.bowshop3owned);

			startup.bowshop3price = 1300;
			PlayerPrefs.SetString ("bowshop3price", startup.bowshop3price.ToString ());
			
			startup.bowshop3priceRange = 0;
			PlayerPrefs.SetInt ("bowshop3priceRange", startup.bowshop3priceRange);
			
			// Staff shop 1
			startup.staffshop1earning = 0;
			PlayerPrefs.SetString ("staffshop1earning", startup.staffshop1earning.ToString ());
			
			startup.staffshop1EarningRange = 1;
			PlayerPrefs.SetInt ("staffshop1EarningRange", startup.staffshop1EarningRange);
			
			startup.priceRangeStaff1 = 1;
			PlayerPrefs.SetInt ("priceRangeStaff1", startup.priceRangeStaff1);
			
			startup.staffshop1owned = 0;
			PlayerPrefs.SetInt ("staffshop1owned", startup.staffshop1owned);
			
			startup.staffshop1price = 60;
			PlayerPrefs.SetString ("staffshop1price", startup.staffshop1price.ToString ());
			
			startup.staffshop1priceRange = 0;
			PlayerPrefs.SetInt ("staffshop1priceRange", startup.staffshop1priceRange);
			
			// Staff shop 2
			
			startup.staffshop2earning = 0;
			PlayerPrefs.SetString ("staffshop2earning", startup.staffshop2earning.ToString ());
			
			startup.staffshop2EarningRange = 1;
			PlayerPrefs.SetInt ("staffshop2EarningRange", startup.staffshop2EarningRange);
			
			startup.priceRangeStaff2 = 1;
			PlayerPrefs.SetInt ("priceRangeStaff2", startup.priceRangeStaff2);
			
			startup.staffshop2owned = 0;
			PlayerPrefs.SetInt ("staffshop2owned", startup.staffshop2owned);

			startup.staffshop2price = 480;
			PlayerPrefs.SetString ("staffshop2price", startup.staffshop2price.ToString ());
			
			startup.staffshop2priceRange = 0;
			PlayerPrefs.SetInt ("staffshop2priceRange", startup.staffshop2priceRange);
			
			// Staff shop 3
			
			startup.staffshop3earning = 0;
			PlayerPrefs.SetString ("staffshop3earning", startup.staffshop3earning.ToString ());
			
			startup.staffshop3EarningRange = 1;
			PlayerPrefs.SetInt ("staffshop3EarningRange", startup.staffshop3EarningRange);
			
			startup.priceRangeStaff3 = 1;
			PlayerPrefs.SetInt ("priceRangeStaff3", startup.priceRangeStaff3);
			
			startup.staffshop3owned = 0;
			PlayerPrefs.SetInt ("staffshop3owned", startup.staffshop3owned);

			startup.staffshop3price = 1370;
			PlayerPrefs.SetString ("staffshop3price", startup.staffshop3price.ToString ());
			
			startup.staffshop3priceRange = 0;
			PlayerPrefs.SetInt ("staffshop3priceRange", startup.staffshop3priceRange);
			
			// Potion shop 1
			
			startup.potionshop1earning = 0;
			PlayerPrefs.SetString ("potionshop1earning", startup.potionshop1earning.ToString ());
			
			startup.potionshop1EarningRange = 1;
			PlayerPrefs.SetInt ("potionshop1EarningRange", startup.potionshop1EarningRange);
			
			startup.priceRangePotion1 = 1;
			PlayerPrefs.SetInt ("priceRangePotion1", startup.priceRangePotion1);
			
			startup.potionshop1owned = 0;
			PlayerPrefs.SetInt ("potionshop1owned", startup.potionshop1owned);

			startup.potionshop1price = 80;
			PlayerPrefs.SetString ("potionshop1price", startup.potionshop1price.ToString ());
			
			startup.potionshop1priceRange = 0;
			PlayerPrefs.SetInt ("potionshop1priceRange", startup.potionshop1priceRange);
			
			// Potion shop 2
			
			startup.potionshop2earning = 0;
			PlayerPrefs.SetString ("potionshop2earning", startup.potionshop2earning.ToString ());
			
			startup.potionshop2EarningRange = 1;
			PlayerPrefs.SetInt ("potionshop2EarningRange", startup.potionshop2EarningRange);
			
			startup.priceRangePotion2 = 1;
			PlayerPrefs.SetInt ("priceRangePotion2", startup.priceRangePotion2);
			
			startup.potionshop2owned = 0;
			PlayerPrefs.SetInt ("potionshop2owned", startup.potionshop2owned);

			startup.potionshop2price = 530;
			PlayerPrefs.SetString ("potionshop2price", startup.potionshop2price.ToString ());
			
			startup.potionshop2priceRange = 0;
			PlayerPrefs.SetInt ("potionshop2priceRange", startup.potionshop2priceRange);
			
			// Potion shop 3
			
			startup.potionshop3earning = 0;
			PlayerPrefs.SetString ("potionshop3earning", startup.potionshop3earning.ToString ());
			
			startup.potionshop3EarningRange = 1;
			PlayerPrefs.SetInt ("potionshop3EarningRange", startup.potionshop3EarningRange);
			
			startup.priceRangePotion3 = 1;
			PlayerPrefs.SetInt ("priceRangePotion3", startup.priceRangePotion3);
			
			startup.potionshop3owned = 0;
			PlayerPrefs.SetInt ("potionshop3owned", startup.potionshop3owned);

			startup.potionshop3price = 1470;
			PlayerPrefs.SetString ("potionshop3price", startup.potionshop3price.ToString ());
			
			startup.potionshop3priceRange = 0;
			PlayerPrefs.SetInt ("potionshop3priceRange", startup.potionshop3priceRange);
			
			/** QUESTS RESET **/
			
			questsSignTapScript.questsUnlocked = 0;
			// The quest state on questsSignTapScript is cleared and saved key by key, with
			// firstTimeQuests set back to 1.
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
			
			// selectedHero is static on questsSignTap, unlike the instance fields around it.
			questsSignTap.selectedHero = 0;
			PlayerPrefs.SetInt ("selectedHero", questsSignTap.selectedHero);

			// Hero health starts at 60, 100 and 60, while each health bar fill is set to full (1).
			questsSignTapScript.hero1health = 60;
			PlayerPrefs.SetInt ("hero1health", questsSignTapScript.hero1health);
			
			questsSignTapScript.hero2health = 100;
			PlayerPrefs.SetInt ("hero2health", questsSignTapScript.hero2health);
			
			questsSignTapScript.hero3health = 60;
			PlayerPrefs.SetInt ("hero3health", questsSignTapScript.hero3health);
			
			questsSignTapScript.hiddenValue = 1f;
			PlayerPrefs.SetFloat ("hiddenValue", questsSignTapScript.hiddenValue);
			
			questsSignTapScript.progress1FillAmount = 0f;
			PlayerPrefs.SetFloat ("progress1FillAmount", questsSignTapScript.progress1FillAmount);

			questsSignTapScript.progress2FillAmount = 0f;
			PlayerPrefs.SetFloat ("progress2FillAmount", questsSignTapScript.progress2FillAmount);
			
			questsSignTapScript.progress3FillAmount = 0f;
			PlayerPrefs.SetFloat ("progress3FillAmount", questsSignTapScript.progress3FillAmount);

			questsSignTapScript.hero1healthFillAmount = 1f;
			PlayerPrefs.SetFloat ("hero1healthFillAmount", questsSignTapScript.hero1healthFillAmount);
			
			questsSignTapScript.hero2healthFillAmount = 1f;
			PlayerPrefs.SetFloat ("hero2healthFillAmount", questsSignTapScript.hero2healthFillAmount);
			
			questsSignTapScript.hero3healthFillAmount = 1f;
			PlayerPrefs.SetFloat ("hero3healthFillAmount", questsSignTapScript.hero3healthFillAmount);
			
			// -1 is written for the saved progress bar index. All three progress fills are 0
			// above.
			questsSignTapScript.whichProgressBarSaveInt = -1;
			PlayerPrefs.SetInt ("whichProgressBarSaveInt", questsSignTapScript.whichProgressBarSaveInt);

			// Saved quest texts are cleared to empty strings, and their numeric parts to 0.
			questsSignTapScript.savedQuestTitle1 = string.Empty;
			PlayerPrefs.SetString ("savedQuestTitle1", questsSignTapScript.savedQuestTitle1);
			
			questsSignTapScript.savedSuccessRate1 = 0;
			PlayerPrefs.SetInt ("savedSuccessRate1", questsSignTapScript.savedSuccessRate1);
			
			questsSignTapScript.savedTime1 = 0;
			PlayerPrefs.SetInt ("savedTime1", questsSignTapScript.savedTime1);
			
			questsSignTapScript.savedMoneyReward1 = 0;
			PlayerPrefs.SetString ("savedMoneyReward1", questsSignTapScript.savedMoneyReward1.ToString ());
			
			questsSignTapScript.savedMoneyReward1String = string.Empty;
			PlayerPrefs.SetString ("savedMoneyReward1String", questsSignTapScript.savedMoneyReward1String);
			
			questsSignTapScript.savedPremium1 = 0;
			PlayerPrefs.SetString ("savedPremium1", questsSignTapScript.savedPremium1.ToString ());
			
			questsSignTapScript.savedQuestTitle2 = string.Empty;
			PlayerPrefs.SetString ("savedQuestTitle2", questsSignTapScript.savedQuestTitle2);
			
			questsSignTapScript.savedSuccessRate2 = 0;
			PlayerPrefs.SetInt ("savedSuccessRate2", questsSignTapScript.savedSuccessRate2);
			
			questsSignTapScript.savedTime2 = 0;
			PlayerPrefs.SetInt ("savedTime2", questsSignTapScript.savedTime2);
			
			questsSignTapScript.savedMoneyReward2 = 0;
			PlayerPrefs.SetString ("savedMoneyReward2", questsSignTapScript.savedMoneyReward2.ToString ());
			
			questsSignTapScript.savedMoneyReward2String = string.Empty;
			PlayerPrefs.SetString ("savedMoneyReward2String", questsSignTapScript.savedMoneyReward2String);
			
			questsSignTapScript.savedPremium2 = 0;
			PlayerPrefs.SetString ("savedPremium2", questsSignTapScript.savedPremium2.ToString ());
			
			questsSignTapScript.savedMoneyReward = string.Empty;
			PlayerPrefs.SetString ("savedMoneyReward", questsSignTapScript.savedMoneyReward);
			
			questsSignTapScript.savedRewardRange = string.Empty;
			PlayerPrefs.SetString ("savedRewardRange", questsSignTapScript.savedRewardRange);
			
			questsSignTapScript.savedPremiumReward = string.Empty;
			PlayerPrefs.SetString ("savedPremiumReward", questsSignTapScript.savedPremiumReward);
			
			questsSignTapScript.savedSuccessRate = string.Empty;
			PlayerPrefs.SetString ("savedSuccessRate", questsSignTapScript.savedSuccessRate);
			
			/** UPGRADES RESET **/
			
			for (int i = 0; i < upgradesSignTap.upgradePricesArr.Length; i++) {
				
				// Every upgrade price returns to 100000 except indices 4, 5 and 6, which are
				// overwritten just below.
				upgradesSignTap.upgradePricesArr[i] = 100000;
				
				// For example, i = 4 ends at 10, i = 5 at 25, i = 6 at 50, and i = 7 stays at
				// 100000.
				if (i == 4) {
					upgradesSignTap.upgradePricesArr[i] = 10;
				} else if (i == 5) {
					upgradesSignTap.upgradePricesArr[i] = 25;
				} else if (i == 6) {
					upgradesSignTap.upgradePricesArr[i] = 50;
				}
				
				// upgradePricesRanges is indexed over the length of upgradePricesArr, so it must
				// be at least as long.
				upgradesSignTap.upgradePricesRanges[i] = 1;
							
				// The keys are the prefix plus the index, for example "upgradePrice4" holds "10"
				// and "upgradePriceRange4" holds "1".
				PlayerPrefs.SetString ("upgradePrice" + i, upgradesSignTap.upgradePricesArr[i].ToString ());
				PlayerPrefs.SetString ("upgradePriceRange" + i, upgradesSignTap.upgradePricesRanges[i].ToString ());
			}
			
			
			/** ASPECT UPGRADES RESET **/

			for (int i = 0; i < aspectTextTap.aspectUpgradeBought.Length; i++) {
				
				// Every aspect purchase flag is cleared and saved under "aspectUpgradeBought" plus
				// its index.
				aspectTextTap.aspectUpgradeBought[i] = 0;
				PlayerPrefs.SetInt ("aspectUpgradeBought" + i, aspectTextTap.aspectUpgradeBought[i]);
			}
			
			
			// Update earning text.

			earningText = GameObject.Find ("Canvas/earningText").GetComponent<Text> ();
			// Redraws the earning label from the zeroed values.
			checkUnits.earningUnitsCheck (earningText);
			
			// The wall sprite arrays live on the startup component of the Main Camera.
			startupScript = GameObject.Find ("Main Camera").GetComponent<startup> ();
			
			wall = GameObject.Find ("wall").GetComponent<SpriteRenderer> ();
			
			// Only the Portrait and Landscape values pick a sprite. Any other orientation leaves
			// the current wall sprite in place.
			if (Screen.orientation == ScreenOrientation.Portrait) {
				wall.sprite = startupScript.portraitWallSprites [0];
			} else if (Screen.orientation == ScreenOrientation.Landscape) {
				wall.sprite = startupScript.landscapeWallSprites [0];
			}

			// Hides and disables the button, since the raised requirement is no longer met.
			backInTimeSpriteRenderer.enabled = false;
			backInTimeColl.enabled = false;

			// CancelInvoke with no argument stops every invoke on this component, which ends the
			// polling started by backInTimeMessage.
			CancelInvoke ();

		} else if (noBtnTap.noBtnPressed) {
			// A no press just clears the flag and stops polling, leaving all state untouched.
			noBtnTap.noBtnPressed = false;
			CancelInvoke ();
		}
	}




	
}
