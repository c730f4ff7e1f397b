// The game's scenes, built in code as Unity would load them from the scene files: the objects the
// scripts find by name or read through their public fields, their components, the inspector wiring,
// blank sprites, and which objects start inactive (the screens not shown). No art is drawn.
// The screens not shown are active while the scene's scripts start, since their Start finds objects
// on other screens (the upgrades find the shops' texts), and are hidden at the end of that frame.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// A UI button whose onClick calls a script on another object.
public class onClick : Component {
	/// <summary>
	/// Set here for the wall buttons, pointing at the aspect tab's script, and for the two
	/// accept-quest buttons, pointing at the quests sign's script.
	/// </summary>
	public MonoBehaviour target;
}

public static class Scene {
	/// <summary>
	/// Counts the clickable objects placed so far; each gets its own x position from it.
	/// </summary>
	static int clickables;
	/// <summary>
	/// Objects created with active set to false; they stay active until the end of the build's
	/// first frame.
	/// </summary>
	static List<GameObject> notShown = new List<GameObject> ();

	/// <summary>
	/// The default and landscape names both map to the same builder, so they get the same objects.
	/// </summary>
	public static void register () {
		Engine.scenes["loadingScene"] = loadingScene;
		Engine.scenes["defaultScene"] = gameScene;
		Engine.scenes["landscapeScene"] = gameScene;
	}

	/// <summary>
	/// active false does not deactivate the object now, it only queues it for hiding once the
	/// scripts have started.
	/// </summary>
	static GameObject add (string name, GameObject parent = null, bool active = true) {
		GameObject o = new GameObject (name, parent);
		if (!active) notShown.Add (o);
		return o;
	}

	/// <summary>
	/// Returns the new component, so a call can set it up in the same expression.
	/// </summary>
	static T with<T> (this GameObject o) where T : Component, new() { return o.AddComponent<T> (); }

	// Clickable objects stand apart, so that a tap on one hits only it.
	static T collider<T> (GameObject o, bool enabled = true) where T : Collider2D, new() {
		// Pre-increment keeps x = 0 free: the first clickable lands at x 10, the next at 20.
		// Disabled colliders take a slot too.
		o.transform.position = new Vector3 (10 * ++clickables, 0);
		T c = o.with<T> ();
		c.enabled = enabled;
		return c;
	}

	/// <summary>
	/// Creates a new child object holding the Text, named as given.
	/// </summary>
	static Text text (string name, GameObject parent, string content = "") {
		Text t = add (name, parent).with<Text> ();
		t.text = content;
		return t;
	}

	/// <summary>
	/// Each entry is its own blank Sprite, so the fields that take these arrays get the sizes they
	/// expect.
	/// </summary>
	static Sprite[] sprites (int count) { return Enumerable.Range (0, count).Select (i => new Sprite ()).ToArray (); }

	// sets the public fields named in pairs, as the inspector does
	static void wire (object script, params object[] fieldsAndValues) {
		// Takes name, value pairs, so the count must be even. Each name must be a public instance
		// field of the script's own type, or GetField returns null and SetValue throws; the value
		// must be assignable to the field.
		for (int i = 0; i < fieldsAndValues.Length; i += 2)
			script.GetType ().GetField ((string)fieldsAndValues[i]).SetValue (script, fieldsAndValues[i + 1]);
	}

	static void loadingScene () {
		GameObject camera = add ("Main Camera");
		camera.tag = "MainCamera";
		camera.with<Camera> ();
		GameObject logo = add ("logo", add ("Canvas"));
		logo.with<Animator> ();
		logo.with<loadingScreen> ();
		// the logo's clip fires its event once it has played a little
		Engine.after (1f, () => logo.SendMessage ("checkSceneToLoad"));
	}

	/// <summary>
	/// Builds the default and landscape scenes; the objects' names and parents are the paths the
	/// scripts look up with GameObject.Find.
	/// </summary>
	static void gameScene () {
		// Resets the shared state, so a rebuild places clickables from x 10 again and does not
		// hide objects from an earlier build.
		clickables = 0;
		notShown.Clear ();
		GameObject camera = add ("Main Camera");
		camera.tag = "MainCamera";
		camera.with<Camera> ();
		startup startupScript = camera.with<startup> ();
		add ("GAv4").with<GoogleAnalyticsV4> ();
		add ("purchaser").with<purchaser> ();
		goBackArrow goBack = add ("goBack").with<goBackArrow> ();
		// Found by name, e.g. questsSignTap plays door_lockSnd.
		foreach (string sound in new[] { "bgMusic", "buySnd", "door_lockSnd", "achievementSnd" }) add (sound).with<AudioSource> ();
		GameObject achievementImg = add ("achievementImg");
		achievementImg.with<SpriteRenderer> ();
		achievementImg.with<Animator> ();
		achievementImg.with<achievementAnim> ();
		add ("dollarsAnim").with<Animator> ();
		add ("wall").with<SpriteRenderer> ();
		// Hidden at the start; scripts turn the renderer on when needed.
		add ("blackScreen").with<SpriteRenderer> ().enabled = false;
		text ("tutorialText", add ("TutorialCanvas")).enabled = false;

		GameObject blackSigns = add ("blackSigns");
		// The three black signs start fully transparent.
		GameObject[] blackSign = new[] { "blackSign", "blackSign (1)", "blackSign (2)" }.Select (n => add (n, blackSigns)).ToArray ();
		foreach (GameObject sign in blackSign) sign.with<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
		// checkBuyable gets the signs through its fields.
		wire (blackSigns.with<checkBuyable> (), "blackSign1", blackSign[0], "blackSign2", blackSign[1], "blackSign3", blackSign[2]);
		GameObject whiteSigns = add ("whiteSigns");
		foreach (string n in new[] { "whiteSign", "whiteSign (1)", "whiteSign (2)" }) add (n, whiteSigns).with<SpriteRenderer> ();
		whiteSigns.with<buyScript> ();

		// the pop-up's buttons are on screen, and so can be tapped, only while popped up
		Animator[] popUpButtons = new[] { "okBtn", "yesBtn", "noBtn" }.Select (n => {
			GameObject button = add (n);
			collider<BoxCollider2D> (button, false);
			return button.with<Animator> ();
		}).ToArray ();
		// Index 0 is the ok button and gets no tap script here; 1 and 2 are yes and no.
		popUpButtons[1].gameObject.with<yesBtnTap> ();
		popUpButtons[2].gameObject.with<noBtnTap> ();

		// home screen
		GameObject homescreen = add ("homescreen");
		// Each home-screen sign gets a collider, so a tap on it reaches its tap script.
		GameObject productionSign = add ("productionSign", homescreen);
		collider<BoxCollider2D> (productionSign);
		productionSignTap productionSignScript = productionSign.with<productionSignTap> ();
		GameObject upgradesSign = add ("upgradesSign", homescreen);
		collider<BoxCollider2D> (upgradesSign);
		upgradesSignTap upgradesSignScript = upgradesSign.with<upgradesSignTap> ();
		GameObject questsSign = add ("questsSign", homescreen);
		collider<BoxCollider2D> (questsSign);
		questsSignTap questsSignScript = questsSign.with<questsSignTap> ();
		GameObject options = add ("options", homescreen);
		collider<BoxCollider2D> (options);
		options.with<Animator> ();
		optionsTap optionsScript = options.with<optionsTap> ();
		GameObject ball = add ("crystal-ball", homescreen);
		collider<CircleCollider2D> (ball);
		ball.with<AudioSource> ();
		Animator ballAnim = ball.with<Animator> ();
		ballTap ballScript = ball.with<ballTap> ();
		ball.with<ballTapAnimationEvent> ();
		// questsSignTap finds this as "homescreen/attentionMark" and shows it when a quest
		// completes off the quests screen.
		add ("attentionMark", homescreen).with<SpriteRenderer> ().enabled = false;
		GameObject backInTime = add ("backInTime", homescreen);
		backInTime.with<SpriteRenderer> ().enabled = false;
		// A disabled collider, so this stays untappable until a script enables it.
		collider<CircleCollider2D> (backInTime, false);
		backInTime.with<AudioSource> ();
		backInTime.with<backInTimeTap> ();
		GameObject whiteScreen = add ("whiteScreen", homescreen);
		whiteScreen.with<SpriteRenderer> ().enabled = false;
		whiteScreen.with<Animator> ();

		// texts over the screens
		GameObject canvas = add ("Canvas");
		// The moneyText and majolsText here are found as "Canvas/moneyText" and
		// "Canvas/majolsText".
		Text moneyText = text ("moneyText", canvas);
		text ("earningText", canvas);
		text ("majolsText", canvas);
		GameObject messageFrame = add ("messageFrameImg", canvas);
		messageFrame.with<Animator> ();
		Text messageText = text ("messageFrameText", canvas);
		messageText.enabled = false;
		GameObject goldenMessageBox = add ("goldenMessageBox", canvas);
		// Deactivated directly, so it is already inactive when the scripts start; startup reaches
		// its children through the wired arrays.
		goldenMessageBox.SetActive (false);
		// Seven texts and seven symbols, numbered 0 to 6.
		Text[] dailyRewardTexts = Enumerable.Range (0, 7).Select (i => text ("dailyRewardText (" + i + ")", goldenMessageBox)).ToArray ();
		Image[] dailyRewardSymbols = Enumerable.Range (0, 7).Select (i => add ("dailyRewardSymbol (" + i + ")", goldenMessageBox).with<Image> ()).ToArray ();
		// The ok button is wired both as its Animator and as its GameObject.
		wire (messageFrame.with<popUpMessage> (), "messageText", messageText, "goldenMessageBox", goldenMessageBox, "okBtnAnim", popUpButtons[0], "okBtn", popUpButtons[0].gameObject, "yesBtnAnim", popUpButtons[1], "noBtnAnim", popUpButtons[2]);
		// Five pooled texts, deactivated at once, handed to the crystal ball's script.
		GameObject[] earnOnClickTexts = Enumerable.Range (0, 5).Select (i => {
			GameObject o = add ("earnOnClickText (" + i + ")", canvas);
			o.SetActive (false);
			o.with<Text> ();
			o.with<Animator> ();
			return o;
		}).ToArray ();
		wire (ballScript, "tapAnim", ballAnim, "moneyText", moneyText, "earnOnClickTextGameObjects", earnOnClickTexts);

		// production: the category screen and the shops of each category
		GameObject productionScreen = add ("productionScreen", canvas);
		// Tagged as well, so it can be found by tag, and hidden only after the scripts start.
		GameObject categoryTexts = add ("productionCatSelectionTexts", productionScreen, false);
		categoryTexts.tag = "productionCatSelectionTexts";
		foreach (string category in new[] { "Swords", "Bows", "Staffs", "Potions" }) {
			text ("total" + category + "ShopsText", categoryTexts);
			text ("total" + category + "ShopsEarningText", categoryTexts);
		}
		// The category screen sits at the root while its texts sit under the canvas, so each show
		// list pairs a screen with its texts.
		GameObject categoryScreen = add ("productionCatSelectionScreen", null, false);
		wire (productionSignScript, "GameObjectsToShow", new List<GameObject> { categoryScreen, categoryTexts });
		// goBack gets one list for the home screen and one for the category screen.
		wire (goBack, "GameObjectsToShow1", new List<GameObject> { homescreen }, "GameObjectsToShow2", new List<GameObject> { categoryScreen, categoryTexts });
		// Each row: [0] the category label, [1] the prefix of the script types and field names,
		// [2] to [4] the three shops. The Bows row yields types like "bowSign2Tap" and fields like
		// "bowScript2".
		string[][] shops = {
			new[] { "Swords", "sword", "woodenSwords", "copperSwords", "steelSwords" },
			new[] { "Bows", "bow", "woodenBows", "copperBows", "steelBows" },
			new[] { "Staffs", "staff", "woodenStaffs", "copperStaffs", "steelStaffs" },
			new[] { "Potions", "potion", "smallHPpotions", "mediumHPpotions", "largeHPpotions" } };
		foreach (string[] shop in shops) {
			string category = shop[0].ToLower ();
			GameObject shopsTexts = add (category + "ShopsTexts", productionScreen, false);
			GameObject shopsScreen = add (category + "ShopsScreen", null, false);
			GameObject select = add ("select" + shop[0], categoryScreen);
			collider<BoxCollider2D> (select);
			// Any label other than Swords, Bows or Staffs gets the potions script.
			MonoBehaviour categoryScript = (MonoBehaviour)select.AddComponent (shop[0] == "Swords" ? typeof (swordsCatTap) : shop[0] == "Bows" ? typeof (bowsCatTap) : shop[0] == "Staffs" ? typeof (staffsCatTap) : typeof (potionsCatTap));
			wire (categoryScript, "GameObjectsToShow", new List<GameObject> { shopsScreen, shopsTexts });
			for (int i = 1; i <= 3; i++) {
				// Four texts per shop in this order, so each shop's Earning text is the last child
				// added.
				foreach (string field in new[] { "Title", "BuyFor", "YouOwn", "Earning" }) text (shop[i + 1] + field, shopsTexts);
				GameObject sign = add (shop[i + 1] + "Sign", shopsScreen);
				collider<BoxCollider2D> (sign);
				Animator tapAnimation = sign.with<Animator> ();
				// Looked up by the name with ", Game" appended, which names the assembly: Swords
				// with i = 1 gives "swordSign1Tap, Game".
				MonoBehaviour signScript = (MonoBehaviour)sign.AddComponent (System.Type.GetType (shop[1] + "Sign" + i + "Tap, Game"));
				sign.with<onTapAnimEnd> ();
				wire (signScript, "tapAnimation", tapAnimation);
				// The sign goes under shopsScreen, so the last child of shopsTexts is still this
				// shop's Earning text: for i = 2 there are 8 children and index 7 is
				// copperSwordsEarning.
				wire (categoryScript, shop[1] + "Script" + i, signScript, "earningText" + i, shopsTexts.transform.GetChild (shopsTexts.transform.childCount - 1).GetComponent<Text> ());
				// goBack gets the same sign scripts under the same field names.
				wire (goBack, shop[1] + "Script" + i, signScript);
			}
		}

		// upgrades, walls and shop tabs
		GameObject upgradesAndShopScreen = add ("upgradesAndShopScreen", null, false);
		// The three tab contents live under the canvas and start hidden after Start.
		GameObject upgradesScroll = add ("upgrades ScrollRect", canvas, false);
		upgradesScroll.with<ScrollRect> ();
		GameObject upgradesPanel = add ("upgradesScrollPanel", upgradesScroll);
		// Order swords, bows, staffs, potions; each text is also wired below as the price text of
		// its button.
		Text[] upgradesTexts = new[] { "swords", "bows", "staffs", "potions" }.Select (c => text (c + "Profitx2Price", upgradesPanel)).ToArray ();
		wire (upgradesSignScript, "upgradesTexts", upgradesTexts, "GameObjectsToShow", new List<GameObject> { upgradesAndShopScreen, upgradesScroll });
		wire (add ("swordsProfitx2Btn", upgradesPanel).with<buySwordsProfitx2> (), "priceText", upgradesTexts[0]);
		wire (add ("bowsProfitx2Btn", upgradesPanel).with<buyBowsProfitx2> (), "priceText", upgradesTexts[1]);
		wire (add ("staffsProfitx2Btn", upgradesPanel).with<buyStaffsProfitx2> (), "priceText", upgradesTexts[2]);
		wire (add ("potionsProfitx2Btn", upgradesPanel).with<buyPotionsProfitx2> (), "priceText", upgradesTexts[3]);
		add ("allProfitx5Btn", upgradesPanel).with<buyAllProfitx5> ();
		add ("allProfitx12Btn", upgradesPanel).with<buyAllProfitx12> ();
		add ("clockUpBtn", upgradesPanel).with<buyClockUp> ();

		GameObject upgradesText = add ("upgradesText", upgradesAndShopScreen);
		GameObject aspectText = add ("aspectText", upgradesAndShopScreen);
		GameObject shopText = add ("shopText", upgradesAndShopScreen);
		foreach (GameObject tab in new[] { upgradesText, aspectText, shopText }) {
			collider<BoxCollider2D> (tab);
			tab.with<Animator> ();
		}
		upgradesTextTap upgradesTextScript = upgradesText.with<upgradesTextTap> ();
		aspectTextTap aspectTextScript = aspectText.with<aspectTextTap> ();
		shopTextTap shopTextScript = shopText.with<shopTextTap> ();

		GameObject aspectScroll = add ("aspect ScrollRect", canvas, false);
		aspectScroll.with<ScrollRect> ();
		GameObject aspectPanel = add ("aspectScrollPanel", aspectScroll);
		add ("arrowDown", aspectPanel).with<SpriteRenderer> ();
		// Thirteen wall buttons, each with a buy-for text and a tap-to-buy text as children.
		GameObject[] wallButtons = Enumerable.Range (0, 13).Select (i => add ("wall (" + i + ")", aspectPanel)).ToArray ();
		// A tap on any wall button calls the aspect tab's script.
		foreach (GameObject wallButton in wallButtons) wallButton.with<onClick> ().target = aspectTextScript;
		Text[] buyForTexts = wallButtons.Select (b => text ("buyFor", b)).ToArray ();
		Text[] tapToBuyTexts = wallButtons.Select (b => text ("tapToBuy", b, "TAP TO BUY")).ToArray ();
		// The last wall's tap-to-buy text starts off.
		tapToBuyTexts[12].enabled = false;

		GameObject shopScroll = add ("shop ScrollRect", canvas, false);
		shopScroll.with<ScrollRect> ();
		// One pack and price text per product id, in purchaser.productIds order, so the price
		// texts line up with the products.
		Text[] pricesTexts = Enumerable.Range (0, purchaser.productIds.Length).Select (i => text ("price (" + i + ")", add ("majolsPack (" + i + ")", shopScroll))).ToArray ();

		// Each tab script shows a single object, not a list, and gets the other two tabs' scripts.
		wire (upgradesTextScript, "shopTextScript", shopTextScript, "aspectTextScript", aspectTextScript, "GameObjectsToShow", upgradesScroll);
		wire (aspectTextScript, "upgradesTextScript", upgradesTextScript, "shopTextScript", shopTextScript, "aspectUpgradesBuyForTexts", buyForTexts, "aspectUpgradesTapToBuyTexts", tapToBuyTexts, "GameObjectsToShow", aspectScroll);
		wire (shopTextScript, "upgradesTextScript", upgradesTextScript, "aspectTextScript", aspectTextScript, "productsPricesTexts", pricesTexts, "GameObjectsToShow", shopScroll);

		// quests
		GameObject questsScreen = add ("questsScreen", null, false);
		// The hero selection light starts with its sprite off and is shown on the quests screen.
		GameObject light = add ("heroSelectionLight", questsScreen);
		SpriteRenderer lightSprite = light.with<SpriteRenderer> ();
		lightSprite.enabled = false;
		light.with<Animator> ();
		light.with<moveLight> ();
		GameObject questsTexts = add ("questsScreenText", canvas, false);
		// Four kinds of text, each a pair: [0] the first quest, [1] the second, as questsSignTap
		// reads them.
		Text[][] questTexts = new[] { "questTitle", "successRate", "time", "reward" }.Select (n => new[] { text (n + "1", questsTexts), text (n + "2", questsTexts) }).ToArray ();
		// Both accept buttons call the quests sign's script.
		for (int i = 1; i <= 2; i++) add ("acceptQuest" + i, questsTexts).with<onClick> ().target = questsSignScript;
		Image[] progressBars = Enumerable.Range (1, 3).Select (i => add ("progressBar" + i, questsTexts).with<Image> ()).ToArray ();
		Image[] healthBars = Enumerable.Range (1, 3).Select (i => add ("hero" + i + "HealthBar", questsTexts).with<Image> ()).ToArray ();
		Text[] healthTexts = Enumerable.Range (1, 3).Select (i => text ("hero" + i + "HealthBarText", questsTexts)).ToArray ();
		Animator[] heroInfos = Enumerable.Range (1, 3).Select (i => add ("hero" + i + "info", questsTexts).with<Animator> ()).ToArray ();
		// Image and Text share Graphic, so one loop hides both until the quests screen shows the
		// selected hero's bar.
		foreach (Graphic bar in healthBars.Concat<Graphic> (healthTexts)) bar.enabled = false;
		progressBars.ToList ().ForEach (bar => bar.fillAmount = 0f);
		GameObject infoButtons = add ("questsInfoBtns", canvas, false);
		wire (infoButtons.with<infoBtnTap> (), "hero1info", heroInfos[0], "hero2info", heroInfos[1], "hero3info", heroInfos[2]);
		wire (questsSignScript, "GameObjectsToShow", new List<GameObject> { questsScreen, questsTexts, infoButtons }, "heroSelectionLightSprite", lightSprite,
			"questTitleTexts", questTexts[0], "successRateTexts", questTexts[1], "timeTexts", questTexts[2], "rewardTexts", questTexts[3],
			"progressBars", progressBars, "healthBars", healthBars, "healthBarTexts", healthTexts);
		wire (goBack, "heroSelectionLightSprite", lightSprite);
		// Named hero1 to hero3 under questsHeroes, the paths questsSignTap finds; sprites and
		// colliders stay off until the quests screen turns them on.
		GameObject heroes = add ("questsHeroes");
		for (int i = 1; i <= 3; i++) {
			GameObject hero = add ("hero" + i, heroes);
			hero.with<SpriteRenderer> ().enabled = false;
			collider<BoxCollider2D> (hero, false);
			hero.with<Animator> ();
			// Each hero's script type comes from its number, as "hero2tap, Game", and gets all
			// three bars, texts and the quests sign's script.
			wire (hero.AddComponent (System.Type.GetType ("hero" + i + "tap, Game")), "hero1HealthBar", healthBars[0], "hero2HealthBar", healthBars[1], "hero3HealthBar", healthBars[2],
				"hero1HealthBarText", healthTexts[0], "hero2HealthBarText", healthTexts[1], "hero3HealthBarText", healthTexts[2], "questsSignTapScript", questsSignScript);
		}

		// options: the switches and buttons are there all along, shown and tappable on the options screen only
		GameObject optionsTexts = add ("optionsScreenText", canvas, false);
		// The options texts start hidden after Start.
		text ("currentEarningMultiplierText", optionsTexts);
		// Each input field gets a child Placeholder text.
		InputField[] inputFields = new[] { "saveInputField", "codeInputField" }.Select (n => {
			GameObject field = add (n, optionsTexts);
			InputField input = field.with<InputField> ();
			input.placeholder = text ("Placeholder", field);
			return input;
		}).ToArray ();
		// Left active: each item's sprite and collider start disabled instead, and the options
		// script turns them on.
		GameObject optionsItems = add ("optionsScreen");
		// This array and the names below are parallel and must keep their order: child 5 is the
		// import-save button and child 6 the code button, as fetched below.
		System.Type[] optionsScripts = { typeof (musicSwitch), typeof (sfxSwitch), typeof (questNotificationSwitch), typeof (fullHPnotificationOn), typeof (resetDataBtnTap), typeof (importSaveTap), typeof (okCodeBtnTap), typeof (fbIconClick), typeof (twitterIconClick), typeof (linkClick), typeof (leaderboardsTap) };
		string[] optionsNames = { "musicSwitch", "sfxSwitch", "questNotificationSwitch", "fullHPnotificationSwitch", "resetDataBtn", "importSaveBtn", "okCodeBtn", "fbIcon", "twitterIcon", "websiteLink", "leaderboardsBtn" };
		List<SpriteRenderer> optionsSprites = new List<SpriteRenderer> ();
		List<BoxCollider2D> optionsColliders = new List<BoxCollider2D> ();
		for (int i = 0; i < optionsScripts.Length; i++) {
			GameObject item = add (optionsNames[i], optionsItems);
			SpriteRenderer sprite = item.with<SpriteRenderer> ();
			sprite.enabled = false;
			optionsSprites.Add (sprite);
			optionsColliders.Add (collider<BoxCollider2D> (item, false));
			item.with<Animator> ();
			item.AddComponent (optionsScripts[i]);
		}
		// The children are fetched by index, so these lines depend on the order above.
		wire (optionsItems.transform.GetChild (5).GetComponent<importSaveTap> (), "saveInputField", inputFields[0]);
		wire (optionsItems.transform.GetChild (6).GetComponent<okCodeBtnTap> (), "inputField", inputFields[1]);
		wire (optionsScript, "GameObjectsToShow", new List<GameObject> { optionsTexts }, "SpriteRenderersToEnable", optionsSprites, "BoxCollidersToEnable", optionsColliders);

		// startup gets 14 wall sprites per orientation, 13 achievement sprites and the
		// daily-reward texts and symbols.
		wire (startupScript, "portraitWallSprites", sprites (14), "landscapeWallSprites", sprites (14), "achievementSprite", sprites (13), "greenTick", new Sprite (),
			"dailyRewardText", dailyRewardTexts, "dailyRewardSymbols", dailyRewardSymbols);
		// Copied, so the pending callback hides exactly this build's objects even if notShown is
		// cleared by a later build.
		GameObject[] hidden = notShown.ToArray ();
		Engine.after (0f, () => { foreach (GameObject o in hidden) o.SetActive (false); });
	}
}
