/*
 * Loads the whole saved state of an idle shop game from PlayerPrefs into static fields that other
 * scripts read and change, and sets up ads, push notifications, analytics and Google Play Games
 * sign-in. Start reads each value, using a first-run default when the key is missing. It finds the
 * scene objects it needs, starts a tick that adds income every 0.1 s, and then either pays the
 * daily reward or runs the first-play tutorial coroutine. Leaving the app stamps the current time
 * under the key lastTime, and coming back pays income for the seconds since that stamp and writes
 * a new one. Times come from a web time service through GetUniversalTime, with the device clock in
 * UTC as the fallback whenever that call returns its DateTime.MinValue sentinel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.Net;
using System.Net.Cache;
using System.Text.RegularExpressions;
using System.IO;
using GoogleMobileAds.Api;
using GooglePlayGames;

/// <summary>
/// Lives on the object named Main Camera, where HandleNotification looks it up. Nearly all state is
/// static, so other scripts and the static notification handler reach it without holding a
/// reference.
/// </summary>
public class startup : MonoBehaviour {

	private GoogleAnalyticsV4 googleAnalytics;

	private popUpMessage popUpMessageScript;

	/// <summary>
	/// Static because the static HandleNotification calls into this quests script.
	/// </summary>
	private static questsSignTap questsSignTapScript;

	private goBackArrow goBackArrowScript;

	/// <summary>
	/// Background renderer whose sprite Start replaces from the two arrays below, picked by
	/// selectedWall.
	/// </summary>
	private SpriteRenderer wall;

	/// <summary>
	/// Indexed by selectedWall. Start never reads index 0, because it replaces the sprite only when
	/// selectedWall is above 0.
	/// </summary>
	public Sprite[] portraitWallSprites;
	public Sprite[] landscapeWallSprites;

	/// <summary>
	/// Stays 1 until the introduction coroutine finishes and saves 0. Start reads it to choose
	/// between the tutorial and the daily reward.
	/// </summary>
	public static int firstTimePlay;

	/// <summary>
	/// Held as a long in memory and saved as a decimal string, because PlayerPrefs stores only int,
	/// float and string. moneyRange picks the leaderboard in postScoreGooglePlay.
	/// </summary>
	public static long money;
	public static int moneyRange;
	/// <summary>
	/// Start fills this with 19 suffix strings. Ranges 1 to 19 are also exactly the cases
	/// postScoreGooglePlay reports.
	/// </summary>
	public static string[] moneyUnits;
	/// <summary>
	/// Defaults to 2 on a first run, one above the default moneyRange of 1.
	/// </summary>
	public static int moneyRangeRequired;

	/// <summary>
	/// Whole-number second currency, saved with SetInt. The daily reward adds 2 on day 5 and 8 on
	/// day 6, and a getBack notification adds 2.
	/// </summary>
	public static int majols;

	/// <summary>
	/// Set to 1 on every Start and not loaded or saved here.
	/// </summary>
	public static int earnOnClick;
	/// <summary>
	/// Saved as a string like money. When it is above 0 at Start, a popup shows the text from
	/// checkUnits.whatYouEarnedUnitsCheck.
	/// </summary>
	public static long earning;
	public static int earningRange;
	public static int earningMultiplier;

	/// <summary>
	/// Per-category totals, each saved as a string with a default of 0. The ranges below default to
	/// 1.
	/// </summary>
	public static long swordEarning;
	public static long bowEarning;
	public static long staffEarning;
	public static long potionEarning;

	public static int swordEarningRange;
	public static int bowEarningRange;
	public static int staffEarningRange;
	public static int potionEarningRange;
	/// <summary>
	/// Reset to 0 on every Start and not saved.
	/// </summary>
	public static int rangesToAdd;


	public static int swordTotalOwned;
	public static int bowTotalOwned;
	public static int staffTotalOwned;
	public static int potionTotalOwned;

	/// <summary>
	/// Each of the twelve shops (three tiers in each of four categories) has the same six fields.
	/// Earning is saved as a string and defaults to 0. The earning range and the priceRange field
	/// default to 1, and the owned count defaults to 0. Price is saved as a string, and the price
	/// range defaults to 0. Starting prices rise with tier, for example 40, 420 and 1230 for the
	/// three sword shops.
	/// </summary>
	public static long swordshop1earning;
	public static int swordshop1EarningRange;
	public static int priceRangeSword1;
	public static int swordshop1owned;
	public static long swordshop1price;
	public static int swordshop1priceRange;
	
	public static long swordshop2earning;
	public static int swordshop2EarningRange;
	public static int priceRangeSword2;
	public static int swordshop2owned;
	public static long swordshop2price;
	public static int swordshop2priceRange;
	
	public static long swordshop3earning;
	public static int swordshop3EarningRange;
	public static int priceRangeSword3;
	public static int swordshop3owned;
	public static long swordshop3price;
	public static int swordshop3priceRange;



	public static long bowshop1earning;
	public static int bowshop1EarningRange;
	public static int priceRangeBow1;
	public static int bowshop1owned;
	public static long bowshop1price;
	public static int bowshop1priceRange;
	
	public static long bowshop2earning;
	public static int bowshop2EarningRange;
	public static int priceRangeBow2;
	public static int bowshop2owned;
	public static long bowshop2price;
	public static int bowshop2priceRange;

	public static long bowshop3earning;
	public static int bowshop3EarningRange;
	public static int priceRangeBow3;
	public static int bowshop3owned;
	public static long bowshop3price;
	public static int bowshop3priceRange;



	public static long staffshop1earning;
	public static int staffshop1EarningRange;
	public static int priceRangeStaff1;
	public static int staffshop1owned;
	public static long staffshop1price;
	public static int staffshop1priceRange;
	
	public static long staffshop2earning;
	public static int staffshop2EarningRange;
	public static int priceRangeStaff2;
	public static int staffshop2owned;
	public static long staffshop2price;
	public static int staffshop2priceRange;

	public static long staffshop3earning;
	public static int staffshop3EarningRange;
	public static int priceRangeStaff3;
	public static int staffshop3owned;
	public static long staffshop3price;
	public static int staffshop3priceRange;



	public static long potionshop1earning;
	public static int potionshop1EarningRange;
	public static int priceRangePotion1;
	public static int potionshop1owned;
	public static long potionshop1price;
	public static int potionshop1priceRange;
	
	public static long potionshop2earning;
	public static int potionshop2EarningRange;
	public static int priceRangePotion2;
	public static int potionshop2owned;
	public static long potionshop2price;
	public static int potionshop2priceRange;
		
	public static long potionshop3earning;
	public static int potionshop3EarningRange;
	public static int priceRangePotion3;
	public static int potionshop3owned;
	public static long potionshop3price;
	public static int potionshop3priceRange;



	/// <summary>
	/// Per-shop values saved with SetInt. Defaults rise with tier inside each category, from 10, 24
	/// and 46 for swords to 16, 31 and 60 for potions.
	/// </summary>
	public static int swordshop1fixedvalue;
	public static int swordshop2fixedvalue;
	public static int swordshop3fixedvalue;
	public static int bowshop1fixedvalue;
	public static int bowshop2fixedvalue;
	public static int bowshop3fixedvalue;
	public static int staffshop1fixedvalue;
	public static int staffshop2fixedvalue;
	public static int staffshop3fixedvalue;
	public static int potionshop1fixedvalue;
	public static int potionshop2fixedvalue;
	public static int potionshop3fixedvalue;

	public static int increaser;
	/// <summary>
	/// Both are reset on every Start, to 1 and 9, and not saved.
	/// </summary>
	public static int buyMultiplier;
	public static int addToBuyMultiplier;
	
	/// <summary>
	/// Saved wall choice. The value 0 keeps the sprite the scene already has.
	/// </summary>
	public static int selectedWall;

	private AudioSource bgMusic;
	/// <summary>
	/// These four settings use 1 for on and default to on. Any other stored value counts as off
	/// wherever the code compares with 1.
	/// </summary>
	public static int musicOn;
	public static int sfxOn;
	public static int questSuccessNotificationOn;
	public static int fullHPnotificationOn;

	public static SpriteRenderer square;

	
	private Text moneyText;
	private Text earningText;
	private Text majolsText;


	/// <summary>
	/// currentTime holds the latest fetched time, and lastTime holds the stamp read from or written
	/// to the lastTime key.
	/// </summary>
	private DateTime currentTime;
	private DateTime lastTime;
	/// <summary>
	/// Gap between the stored stamp and now, set by Start and by each idle payout. It is public
	/// static, so other classes can read it.
	/// </summary>
	public static TimeSpan timeDifference;

	/// <summary>
	/// Moment of the last daily reward. dailyReward counts whole days from it.
	/// </summary>
	private DateTime lastTimeYouGotDailyReward;

	/// <summary>
	/// Static, so the banner created in Start stays reachable from any class.
	/// </summary>
	public static BannerView bannerView;


	// achievements display
	public static Camera mainCamera;
	/// <summary>
	/// Static so the static unlockAchievement can use them. Both are found in Start, so
	/// unlockAchievement needs Start to have run first.
	/// </summary>
	private static GameObject achievementImg;
	private static AudioSource achievementSnd;

	/// <summary>
	/// Achievement ids passed to Social.ReportProgress, set by assignAchievementsStrings during
	/// Start.
	/// </summary>
	public static string woodenSwordshops100;
	public static string woodenBowshops100;
	public static string woodenStaffshops100;
	public static string smallPotionshops100;
	public static string copperSwordshops100;
	public static string copperBowshops100;
	public static string copperStaffshops100;
	public static string mediumPotionshops100;
	public static string steelSwordshops100;
	public static string steelBowshops100;
	public static string steelStaffshops100;
	public static string largePotionshops100;
	public static string allShops100;

	/// <summary>
	/// Loaded in Start with a default of 0. Nothing in this class changes it.
	/// </summary>
	public static int allShopsOwned100;

	/// <summary>
	/// Start copies index 12 into allShops100img, so the array needs at least 13 entries.
	/// </summary>
	public Sprite[] achievementSprite;

	public static Sprite allShops100img;
	
	public static GameObject dollarsAnim;

	/// <summary>
	/// Sprite placed on each day symbol up to and including the current reward day.
	/// </summary>
	public Sprite greenTick;

	/// <summary>
	/// Position in the seven-day reward row, from 0 to 6 while dailyReward runs. It is reset to 0
	/// when it reaches 6, so the saved value stays between 0 and 5.
	/// </summary>
	public static int dailyRewardDay;
	/// <summary>
	/// Seven labels, indices 0 to 6, filled with the reward amounts whenever a reward is paid.
	/// dailyRewardSymbols needs at least dailyRewardDay + 1 entries.
	/// </summary>
	public Text[] dailyRewardText;
	public Image[] dailyRewardSymbols;

	/// <summary>
	/// Whole days since the last reward, truncated: 47 hours gives 1.
	/// </summary>
	public static int daysPassed;
	/// <summary>
	/// Stays 1 until the first reward is paid, so a first run pays day 0 even though no day has
	/// passed.
	/// </summary>
	public static int firstTimeDailyReward;

	public static int clickedOnFB;


	/// <summary>
	/// Set by IdsAvailable when OneSignal hands over the id, and null before that.
	/// </summary>
	public static string OneSignalUserId;



	/// <summary>
	/// Order matters here. The banner and push setup come first, then every saved value is read.
	/// The UI texts are found before the 0.1 s tick and the daily reward write to them.
	/// </summary>
	void Start(){
		// Turns full-screen mode off and stops the screen from dimming while the game runs.
		Screen.fullScreen = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();

		string AdUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
		// A SmartBanner docked at the bottom. The request registers two test device ids, and the
		// load result is not checked here.
		bannerView = new BannerView(AdUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		// Create an ad request.
		AdRequest request = new AdRequest.Builder()
		.AddTestDevice("SIMULATOR")
		.AddTestDevice("YOUR_TEST_DEVICE_ID")
		.Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);



		// HandleNotification is the callback for opened notifications.
		// EnableNotificationsWhenActive also lets notifications appear while the app is in front.
		OneSignal.Init ("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);
		OneSignal.EnableNotificationsWhenActive (true);



		// These lookups need objects named GAv4, Canvas/messageFrameImg, homescreen/questsSign and
		// goBack. GameObject.Find returns null for a missing name, and calling GetComponent on
		// that null throws.
		googleAnalytics = GameObject.Find ("GAv4").GetComponent<GoogleAnalyticsV4> ();
		googleAnalytics.LogScreen ("Home Screen");

		popUpMessageScript = GameObject.Find ("Canvas/messageFrameImg").GetComponent<popUpMessage> ();

		questsSignTapScript = GameObject.Find ("homescreen/questsSign").GetComponent<questsSignTap> ();

		goBackArrowScript = GameObject.Find ("goBack").GetComponent<goBackArrow> ();
	
		// Every saved setting follows the same pattern: read the key if it exists, else use the
		// first-run default. Here the defaults are firstTimePlay 1 and clickedOnFB 0.
		if (PlayerPrefs.HasKey ("firstTimePlay"))
			firstTimePlay = PlayerPrefs.GetInt ("firstTimePlay");
		else
			firstTimePlay = 1;

		if (PlayerPrefs.HasKey ("clickedOnFB"))
			clickedOnFB = PlayerPrefs.GetInt ("clickedOnFB");
		else
			clickedOnFB = 0;

		bgMusic =  GameObject.Find ("bgMusic").GetComponent<AudioSource> ();
		
		if (PlayerPrefs.HasKey ("musicOn"))
			musicOn = PlayerPrefs.GetInt ("musicOn");
		else
			musicOn = 1;
		// Music starts only when the setting is 1, so a muted choice carries over between runs.
		if (musicOn == 1) {
			bgMusic.Play ();
		}

		if (PlayerPrefs.HasKey ("sfxOn"))
			sfxOn = PlayerPrefs.GetInt ("sfxOn");
		else
			sfxOn = 1;

		if (PlayerPrefs.HasKey ("questSuccessNotificationOn"))
			questSuccessNotificationOn = PlayerPrefs.GetInt ("questSuccessNotificationOn");
		else
			questSuccessNotificationOn = 1;

		if (PlayerPrefs.HasKey ("fullHPnotificationOn"))
			fullHPnotificationOn = PlayerPrefs.GetInt ("fullHPnotificationOn");
		else
			fullHPnotificationOn = 1;

		// The two OneSignal tags are sent as on only when both notification settings are 1. If
		// either is off, this code sends no tag.
		if (questSuccessNotificationOn == 1 && fullHPnotificationOn == 1) {
			OneSignal.SendTag("questNotification", "on");
			OneSignal.SendTag("fullHPnotification", "on");
		}

		//achievements display
		achievementImg = GameObject.Find ("achievementImg");
		achievementSnd =  GameObject.Find ("achievementSnd").GetComponent<AudioSource> ();

		
		if (PlayerPrefs.HasKey ("allShopsOwned100"))
			allShopsOwned100 = PlayerPrefs.GetInt ("allShopsOwned100");
		else
			allShopsOwned100 = 0;


		allShops100img = achievementSprite [12];


		// Must run before any achievement is unlocked, because unlockAchievement passes these
		// strings on as ids.
		assignAchievementsStrings ();

		dollarsAnim = GameObject.Find ("dollarsAnim");


		wall = GameObject.Find ("wall").GetComponent<SpriteRenderer> ();
		
		if (PlayerPrefs.HasKey ("selectedWall"))
			selectedWall = PlayerPrefs.GetInt ("selectedWall");
		else
			selectedWall = 0;
		
		// Only Portrait and LandscapeLeft pick a sprite, and other orientations keep the scene
		// sprite. For example, selectedWall 2 in portrait uses portraitWallSprites[2].
		if (selectedWall > 0) {
			if (Screen.orientation == ScreenOrientation.Portrait) {
				wall.sprite = portraitWallSprites [selectedWall];
			} else if (Screen.orientation == ScreenOrientation.LandscapeLeft)
				wall.sprite = landscapeWallSprites [selectedWall];
		}






		
		// Values that can exceed the int range are stored as strings and parsed with
		// Convert.ToInt64. That call throws on text that is not a whole number.
		if (PlayerPrefs.HasKey ("money"))
			money = Convert.ToInt64 (PlayerPrefs.GetString ("money"));
		else
			money = 0;
		
		if (PlayerPrefs.HasKey ("moneyRange"))
			moneyRange = PlayerPrefs.GetInt ("moneyRange");
		else
			moneyRange = 1;

		moneyUnits = new string[]{" B$", " T$", " Q$", " QU$", " S$", " SEP$", " O$", " N$", " D$", " U$", " DU$", " TR$", " QUA$", " QUI$", " SE$", " SEPT$", " OC$", " NO$", " V$"};
		
		if (PlayerPrefs.HasKey ("moneyRangeRequired"))
			moneyRangeRequired = PlayerPrefs.GetInt ("moneyRangeRequired");
		else
			moneyRangeRequired = 2;
		
		
		
		if (PlayerPrefs.HasKey ("majols"))
			majols = PlayerPrefs.GetInt ("majols");
		else
			majols = 0;
		
		
		



		
		earnOnClick = 1;
		
		if (PlayerPrefs.HasKey ("earningMultiplier"))
			earningMultiplier = PlayerPrefs.GetInt ("earningMultiplier");
		else
			earningMultiplier = 1;
		
		if (PlayerPrefs.HasKey ("earning"))
			earning = Convert.ToInt64 (PlayerPrefs.GetString ("earning"));
		else
			earning = 0;
		
		if (PlayerPrefs.HasKey ("earningRange"))
			earningRange = PlayerPrefs.GetInt ("earningRange");
		else
			earningRange = 1;
		
		
		
		if (PlayerPrefs.HasKey ("swordEarning"))
			swordEarning = Convert.ToInt64 (PlayerPrefs.GetString ("swordEarning"));
		else
			swordEarning = 0;
		
		if (PlayerPrefs.HasKey ("bowEarning"))
			bowEarning = Convert.ToInt64 (PlayerPrefs.GetString ("bowEarning"));
		else
			bowEarning = 0;
		
		if (PlayerPrefs.HasKey ("staffEarning"))
			staffEarning = Convert.ToInt64 (PlayerPrefs.GetString ("staffEarning"));
		else
			staffEarning = 0;
		
		if (PlayerPrefs.HasKey ("potionEarning"))
			potionEarning = Convert.ToInt64 (PlayerPrefs.GetString ("potionEarning"));
		else
			potionEarning = 0;

		
		
		
		if (PlayerPrefs.HasKey ("swordEarningRange"))
			swordEarningRange = PlayerPrefs.GetInt ("swordEarningRange");
		else
			swordEarningRange = 1;
		
		if (PlayerPrefs.HasKey ("bowEarningRange"))
			bowEarningRange = PlayerPrefs.GetInt ("bowEarningRange");
		else
			bowEarningRange = 1;
		
		if (PlayerPrefs.HasKey ("staffEarningRange"))
			staffEarningRange = PlayerPrefs.GetInt ("staffEarningRange");
		else
			staffEarningRange = 1;
		
		if (PlayerPrefs.HasKey ("potionEarningRange"))
			potionEarningRange = PlayerPrefs.GetInt ("potionEarningRange");
		else
			potionEarningRange = 1;





		
		if (PlayerPrefs.HasKey ("swordshop1fixedvalue"))
			swordshop1fixedvalue = PlayerPrefs.GetInt ("swordshop1fixedvalue");
		else
			swordshop1fixedvalue = 10;

		if (PlayerPrefs.HasKey ("swordshop2fixedvalue"))
			swordshop2fixedvalue = PlayerPrefs.GetInt ("swordshop2fixedvalue");
		else
			swordshop2fixedvalue = 24;
		
		if (PlayerPrefs.HasKey ("swordshop3fixedvalue"))
			swordshop3fixedvalue = PlayerPrefs.GetInt ("swordshop3fixedvalue");
		else
			swordshop3fixedvalue = 46;




		if (PlayerPrefs.HasKey ("bowshop1fixedvalue"))
			bowshop1fixedvalue = PlayerPrefs.GetInt ("bowshop1fixedvalue");
		else
			bowshop1fixedvalue = 11;
		
		if (PlayerPrefs.HasKey ("bowshop2fixedvalue"))
			bowshop2fixedvalue = PlayerPrefs.GetInt ("bowshop2fixedvalue");
		else
			bowshop2fixedvalue = 26;
		
		if (PlayerPrefs.HasKey ("bowshop3fixedvalue"))
			bowshop3fixedvalue = PlayerPrefs.GetInt ("bowshop3fixedvalue");
		else
			bowshop3fixedvalue = 50;




		if (PlayerPrefs.HasKey ("staffshop1fixedvalue"))
			staffshop1fixedvalue = PlayerPrefs.GetInt ("staffshop1fixedvalue");
		else
			staffshop1fixedvalue = 12;
		
		if (PlayerPrefs.HasKey ("staffshop2fixedvalue"))
			staffshop2fixedvalue = PlayerPrefs.GetInt ("staffshop2fixedvalue");
		else
			staffshop2fixedvalue = 28;
		
		if (PlayerPrefs.HasKey ("staffshop3fixedvalue"))
			staffshop3fixedvalue = PlayerPrefs.GetInt ("staffshop3fixedvalue");
		else
			staffshop3fixedvalue = 54;




		
		if (PlayerPrefs.HasKey ("potionshop1fixedvalue"))
			potionshop1fixedvalue = PlayerPrefs.GetInt ("potionshop1fixedvalue");
		else
			potionshop1fixedvalue = 16;
		
		if (PlayerPrefs.HasKey ("potionshop2fixedvalue"))
			potionshop2fixedvalue = PlayerPrefs.GetInt ("potionshop2fixedvalue");
		else
			potionshop2fixedvalue = 31;
		
		if (PlayerPrefs.HasKey ("potionshop3fixedvalue"))
			potionshop3fixedvalue = PlayerPrefs.GetInt ("potionshop3fixedvalue");
		else
			potionshop3fixedvalue = 60;
		
		

		rangesToAdd = 0;





		
		if (PlayerPrefs.HasKey ("swordshop1earning"))
			swordshop1earning = Convert.ToInt64 (PlayerPrefs.GetString ("swordshop1earning"));
		else
			swordshop1earning = 0;
		
		if (PlayerPrefs.HasKey ("swordshop1EarningRange"))
			swordshop1EarningRange = PlayerPrefs.GetInt ("swordshop1EarningRange");
		else
			swordshop1EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangeSword1"))
			priceRangeSword1 = PlayerPrefs.GetInt ("priceRangeSword1");
		else
			priceRangeSword1 = 1;
		
		if (PlayerPrefs.HasKey ("swordshop1owned"))
			swordshop1owned = PlayerPrefs.GetInt ("swordshop1owned");
		else
			swordshop1owned = 0;
		
		if (PlayerPrefs.HasKey ("swordshop1price"))
			swordshop1price = Convert.ToInt64 (PlayerPrefs.GetString ("swordshop1price"));
		else
			swordshop1price = 40;
		
		if (PlayerPrefs.HasKey ("swordshop1priceRange"))
			swordshop1priceRange = PlayerPrefs.GetInt ("swordshop1priceRange");
		else
			swordshop1priceRange = 0;






		if (PlayerPrefs.HasKey ("swordshop2earning"))
			swordshop2earning = Convert.ToInt64 (PlayerPrefs.GetString ("swordshop2earning"));
		else
			swordshop2earning = 0;
		
		if (PlayerPrefs.HasKey ("swordshop2EarningRange"))
			swordshop2EarningRange = PlayerPrefs.GetInt ("swordshop2EarningRange");
		else
			swordshop2EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangeSword2"))
			priceRangeSword2 = PlayerPrefs.GetInt ("priceRangeSword2");
		else
			priceRangeSword2 = 1;
		
		if (PlayerPrefs.HasKey ("swordshop2owned"))
			swordshop2owned = PlayerPrefs.GetInt ("swordshop2owned");
		else
			swordshop2owned = 0;
		
		if (PlayerPrefs.HasKey ("swordshop2price"))
			swordshop2price = Convert.ToInt64 (PlayerPrefs.GetString ("swordshop2price"));
		else
			swordshop2price = 420;
		
		if (PlayerPrefs.HasKey ("swordshop2priceRange"))
			swordshop2priceRange = PlayerPrefs.GetInt ("swordshop2priceRange");
		else
			swordshop2priceRange = 0;







		if (PlayerPrefs.HasKey ("swordshop3earning"))
			swordshop3earning = Convert.ToInt64 (PlayerPrefs.GetString ("swordshop3earning"));
		else
			swordshop3earning = 0;
		
		if (PlayerPrefs.HasKey ("swordshop3EarningRange"))
			swordshop3EarningRange = PlayerPrefs.GetInt ("swordshop3EarningRange");
		else
			swordshop3EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangeSword3"))
			priceRangeSword3 = PlayerPrefs.GetInt ("priceRangeSword3");
		else
			priceRangeSword3 = 1;
		
		if (PlayerPrefs.HasKey ("swordshop3owned"))
			swordshop3owned = PlayerPrefs.GetInt ("swordshop3owned");
		else
			swordshop3owned = 0;
		
		if (PlayerPrefs.HasKey ("swordshop3price"))
			swordshop3price = Convert.ToInt64 (PlayerPrefs.GetString ("swordshop3price"));
		else
			swordshop3price = 1230;
		
		if (PlayerPrefs.HasKey ("swordshop3priceRange"))
			swordshop3priceRange = PlayerPrefs.GetInt ("swordshop3priceRange");
		else
			swordshop3priceRange = 0;







		
		if (PlayerPrefs.HasKey ("bowshop1earning"))
			bowshop1earning = Convert.ToInt64 (PlayerPrefs.GetString ("bowshop1earning"));
		else
			bowshop1earning = 0;
		
		if (PlayerPrefs.HasKey ("bowshop1EarningRange"))
			bowshop1EarningRange = PlayerPrefs.GetInt ("bowshop1EarningRange");
		else
			bowshop1EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangeBow1"))
			priceRangeBow1 = PlayerPrefs.GetInt ("priceRangeBow1");
		else
			priceRangeBow1 = 1;
		
		if (PlayerPrefs.HasKey ("bowshop1owned"))
			bowshop1owned = PlayerPrefs.GetInt ("bowshop1owned");
		else
			bowshop1owned = 0;
		
		if (PlayerPrefs.HasKey ("bowshop1price"))
			bowshop1price = Convert.ToInt64 (PlayerPrefs.GetString ("bowshop1price"));
		else
			bowshop1price = 50;
		
		if (PlayerPrefs.HasKey ("bowshop1priceRange"))
			bowshop1priceRange = PlayerPrefs.GetInt ("bowshop1priceRange");
		else
			bowshop1priceRange = 0;






		if (PlayerPrefs.HasKey ("bowshop2earning"))
			bowshop2earning = Convert.ToInt64 (PlayerPrefs.GetString ("bowshop2earning"));
		else
			bowshop2earning = 0;
		
		if (PlayerPrefs.HasKey ("bowshop2EarningRange"))
			bowshop2EarningRange = PlayerPrefs.GetInt ("bowshop2EarningRange");
		else
			bowshop2EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangeBow2"))
			priceRangeBow2 = PlayerPrefs.GetInt ("priceRangeBow2");
		else
			priceRangeBow2 = 1;
		
		if (PlayerPrefs.HasKey ("bowshop2owned"))
			bowshop2owned = PlayerPrefs.GetInt ("bowshop2owned");
		else
			bowshop2owned = 0;
		
		if (PlayerPrefs.HasKey ("bowshop2price"))
			bowshop2price = Convert.ToInt64 (PlayerPrefs.GetString ("bowshop2price"));
		else
			bowshop2price = 450;
		
		if (PlayerPrefs.HasKey ("bowshop2priceRange"))
			bowshop2priceRange = PlayerPrefs.GetInt ("bowshop2priceRange");
		else
			bowshop2priceRange = 0;






		if (PlayerPrefs.HasKey ("bowshop3earning"))
			bowshop3earning = Convert.ToInt64 (PlayerPrefs.GetString ("bowshop3earning"));
		else
			bowshop3earning = 0;
		
		if (PlayerPrefs.HasKey ("bowshop3EarningRange"))
			bowshop3EarningRange = PlayerPrefs.GetInt ("bowshop3EarningRange");
		else
			bowshop3EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangeBow3"))
			priceRangeBow3 = PlayerPrefs.GetInt ("priceRangeBow3");
		else
			priceRangeBow3 = 1;
		
		if (PlayerPrefs.HasKey ("bowshop3owned"))
			bowshop3owned = PlayerPrefs.GetInt ("bowshop3owned");
		else
			bowshop3owned = 0;
		
		if (PlayerPrefs.HasKey ("bowshop3price"))
			bowshop3price = Convert.ToInt64 (PlayerPrefs.GetString ("bowshop3price"));
		else
			bowshop3price = 1300;
		
		if (PlayerPrefs.HasKey ("bowshop3priceRange"))
			bowshop3priceRange = PlayerPrefs.GetInt ("bowshop3priceRange");
		else
			bowshop3priceRange = 0;







		if (PlayerPrefs.HasKey ("staffshop1earning"))
			staffshop1earning = Convert.ToInt64 (PlayerPrefs.GetString ("staffshop1earning"));
		else
			staffshop1earning = 0;
		
		if (PlayerPrefs.HasKey ("staffshop1EarningRange"))
			staffshop1EarningRange = PlayerPrefs.GetInt ("staffshop1EarningRange");
		else
			staffshop1EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangeStaff1"))
			priceRangeStaff1 = PlayerPrefs.GetInt ("priceRangeStaff1");
		else
			priceRangeStaff1 = 1;
		
		if (PlayerPrefs.HasKey ("staffshop1owned"))
			staffshop1owned = PlayerPrefs.GetInt ("staffshop1owned");
		else
			staffshop1owned = 0;
		
		if (PlayerPrefs.HasKey ("staffshop1price"))
			staffshop1price = Convert.ToInt64 (PlayerPrefs.GetString ("staffshop1price"));
		else
			staffshop1price = 60;
		
		if (PlayerPrefs.HasKey ("staffshop1priceRange"))
			staffshop1priceRange = PlayerPrefs.GetInt ("staffshop1priceRange");
		else
			staffshop1priceRange = 0;






		if (PlayerPrefs.HasKey ("staffshop2earning"))
			staffshop2earning = Convert.ToInt64 (PlayerPrefs.GetString ("staffshop2earning"));
		else
			staffshop2earning = 0;
		
		if (PlayerPrefs.HasKey ("staffshop2EarningRange"))
			staffshop2EarningRange = PlayerPrefs.GetInt ("staffshop2EarningRange");
		else
			staffshop2EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangeStaff2"))
			priceRangeStaff2 = PlayerPrefs.GetInt ("priceRangeStaff2");
		else
			priceRangeStaff2 = 1;
		
		if (PlayerPrefs.HasKey ("staffshop2owned"))
			staffshop2owned = PlayerPrefs.GetInt ("staffshop2owned");
		else
			staffshop2owned = 0;
		
		if (PlayerPrefs.HasKey ("staffshop2price"))
			staffshop2price = Convert.ToInt64 (PlayerPrefs.GetString ("staffshop2price"));
		else
			staffshop2price = 480;
		
		if (PlayerPrefs.HasKey ("staffshop2priceRange"))
			staffshop2priceRange = PlayerPrefs.GetInt ("staffshop2priceRange");
		else
			staffshop2priceRange = 0;






		if (PlayerPrefs.HasKey ("staffshop3earning"))
			staffshop3earning = Convert.ToInt64 (PlayerPrefs.GetString ("staffshop3earning"));
		else
			staffshop3earning = 0;
		
		if (PlayerPrefs.HasKey ("staffshop3EarningRange"))
			staffshop3EarningRange = PlayerPrefs.GetInt ("staffshop3EarningRange");
		else
			staffshop3EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangeStaff3"))
			priceRangeStaff3 = PlayerPrefs.GetInt ("priceRangeStaff3");
		else
			priceRangeStaff3 = 1;
		
		if (PlayerPrefs.HasKey ("staffshop3owned"))
			staffshop3owned = PlayerPrefs.GetInt ("staffshop3owned");
		else
			staffshop3owned = 0;
		
		if (PlayerPrefs.HasKey ("staffshop3price"))
			staffshop3price = Convert.ToInt64 (PlayerPrefs.GetString ("staffshop3price"));
		else
			staffshop3price = 1370;
		
		if (PlayerPrefs.HasKey ("staffshop3priceRange"))
			staffshop3priceRange = PlayerPrefs.GetInt ("staffshop3priceRange");
		else
			staffshop3priceRange = 0;







		if (PlayerPrefs.HasKey ("potionshop1earning"))
			potionshop1earning = Convert.ToInt64 (PlayerPrefs.GetString ("potionshop1earning"));
		else
			potionshop1earning = 0;
		
		if (PlayerPrefs.HasKey ("potionshop1EarningRange"))
			potionshop1EarningRange = PlayerPrefs.GetInt ("potionshop1EarningRange");
		else
			potionshop1EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangePotion1"))
			priceRangePotion1 = PlayerPrefs.GetInt ("priceRangePotion1");
		else
			priceRangePotion1 = 1;
		
		if (PlayerPrefs.HasKey ("potionshop1owned"))
			potionshop1owned = PlayerPrefs.GetInt ("potionshop1owned");
		else
			potionshop1owned = 0;
		
		if (PlayerPrefs.HasKey ("potionshop1price"))
			potionshop1price = Convert.ToInt64 (PlayerPrefs.GetString ("potionshop1price"));
		else
			potionshop1price = 80; 
		
		if (PlayerPrefs.HasKey ("potionshop1priceRange"))
			potionshop1priceRange = PlayerPrefs.GetInt ("potionshop1priceRange");
		else
			potionshop1priceRange = 0;






		if (PlayerPrefs.HasKey ("potionshop2earning"))
			potionshop2earning = Convert.ToInt64 (PlayerPrefs.GetString ("potionshop2earning"));
		else
			potionshop2earning = 0;
		
		if (PlayerPrefs.HasKey ("potionshop2EarningRange"))
			potionshop2EarningRange = PlayerPrefs.GetInt ("potionshop2EarningRange");
		else
			potionshop2EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangePotion2"))
			priceRangePotion2 = PlayerPrefs.GetInt ("priceRangePotion2");
		else
			priceRangePotion2 = 1;
		
		if (PlayerPrefs.HasKey ("potionshop2owned"))
			potionshop2owned = PlayerPrefs.GetInt ("potionshop2owned");
		else
			potionshop2owned = 0;
		
		if (PlayerPrefs.HasKey ("potionshop2price"))
			potionshop2price = Convert.ToInt64 (PlayerPrefs.GetString ("potionshop2price"));
		else
			potionshop2price = 530;
		
		if (PlayerPrefs.HasKey ("potionshop2priceRange"))
			potionshop2priceRange = PlayerPrefs.GetInt ("potionshop2priceRange");
		else
			potionshop2priceRange = 0;







		if (PlayerPrefs.HasKey ("potionshop3earning"))
			potionshop3earning = Convert.ToInt64 (PlayerPrefs.GetString ("potionshop3earning"));
		else
			potionshop3earning = 0;
		
		if (PlayerPrefs.HasKey ("potionshop3EarningRange"))
			potionshop3EarningRange = PlayerPrefs.GetInt ("potionshop3EarningRange");
		else
			potionshop3EarningRange = 1;
		
		if (PlayerPrefs.HasKey ("priceRangePotion3"))
			priceRangePotion3 = PlayerPrefs.GetInt ("priceRangePotion3");
		else
			priceRangePotion3 = 1;
		
		if (PlayerPrefs.HasKey ("potionshop3owned"))
			potionshop3owned = PlayerPrefs.GetInt ("potionshop3owned");
		else
			potionshop3owned = 0;
		
		if (PlayerPrefs.HasKey ("potionshop3price"))
			potionshop3price = Convert.ToInt64 (PlayerPrefs.GetString ("potionshop3price"));
		else
			potionshop3price = 1470;
		
		if (PlayerPrefs.HasKey ("potionshop3priceRange"))
			potionshop3priceRange = PlayerPrefs.GetInt ("potionshop3priceRange");
		else
			potionshop3priceRange = 0;
		
		
		
		
		
		if (PlayerPrefs.HasKey ("increaser"))
			increaser = PlayerPrefs.GetInt ("increaser");
		else
			increaser = 0;
		
		buyMultiplier = 1;
		addToBuyMultiplier = 9;
		
		
		
		
		if (PlayerPrefs.HasKey ("dailyRewardDay"))
			dailyRewardDay = PlayerPrefs.GetInt ("dailyRewardDay");
		else
			dailyRewardDay = 0;
		
		
		
		if (PlayerPrefs.HasKey ("firstTimeDailyReward"))
			firstTimeDailyReward = PlayerPrefs.GetInt ("firstTimeDailyReward");
		else
			firstTimeDailyReward = 1;





		
		// Runs only after every saved value above has been loaded.
		goBackArrowScript.checkBackInTimeAppearance ();









		// majolsText must be found before dailyReward runs, because dailyReward writes to it on
		// days 5 and 6.
		majolsText = GameObject.Find ("Canvas/majolsText").GetComponent<Text> ();
		majolsText.text = majols.ToString ();
		
		moneyText = GameObject.Find ("Canvas/moneyText").GetComponent<Text> ();
		
		// moneyText must be found before InvokeRepeating starts increaseMoney, because every tick
		// passes it to checkUnits.checkUnitChange.
		earningText = GameObject.Find ("Canvas/earningText").GetComponent<Text> ();
		checkUnits.earningUnitsCheck (earningText);

		// Calls increaseMoney by name with no delay and then every 0.1 s, ten times a second.
		InvokeRepeating ("increaseMoney", 0, 0.1f);


		// GetUniversalTime blocks Start until the request answers or times out. A MinValue result
		// means it failed, so the device clock is used instead.
		currentTime = GetUniversalTime ();
		if (currentTime == DateTime.MinValue.ToUniversalTime ())
			currentTime = DateTime.UtcNow;

		long temp;

		// With no stored stamp, the stamp is taken as now, so a first run gets a zero
		// timeDifference. A stamp 3600 seconds old gives one hour.
		if (PlayerPrefs.HasKey ("lastTime"))
			temp = Convert.ToInt64 (PlayerPrefs.GetString ("lastTime"));
		else
			temp = currentTime.ToBinary ();

		// FromBinary restores the kind that ToBinary saved, so a UTC stamp stays UTC and the
		// subtraction compares like with like.
		lastTime = DateTime.FromBinary (temp);

		timeDifference = currentTime.Subtract (lastTime);
		// the time away is paid below, once: a resume or a focus that follows counts from now
		PlayerPrefs.SetString ("lastTime", currentTime.ToBinary ().ToString ());
		
		
		
		
		// With no stored reward time, now is used. daysPassed is then 0, so only
		// firstTimeDailyReward can trigger a payout.
		if (PlayerPrefs.HasKey ("lastTimeYouGotDailyReward"))
			temp = Convert.ToInt64 (PlayerPrefs.GetString ("lastTimeYouGotDailyReward"));
		else
			temp = currentTime.ToBinary ();
		
		lastTimeYouGotDailyReward = DateTime.FromBinary (temp);

		
		

		if (earning > 0)
			popUpMessageScript.popUp (checkUnits.whatYouEarnedUnitsCheck (), 0);
		
		// Shows the attention mark on the home screen when the quests script reports a completed
		// quest.
		if (questsSignTapScript.questCompleted == 1) {
			GameObject.Find("homescreen/attentionMark").GetComponent<SpriteRenderer>().enabled = true;
		}




		
		// A returning player gets the reward check and Play Games sign-in here. A first run does
		// both at the end of the tutorial coroutine instead.
		if (firstTimePlay == 0) {
			dailyReward ();
			
			// Activate the Google Play Games platform
			PlayGamesPlatform.Activate ();
			// The sign-in result is ignored, because the callback is empty.
			Social.localUser.Authenticate ((bool success) => {
			});

		} else {
			
			// StartCoroutine returns at the first yield, so Start finishes and the money tick runs
			// while the tutorial plays.
			StartCoroutine (introductionAndTutorial ());
			
		}

		// IdsAvailable is called back later with the OneSignal user id.
		OneSignal.GetIdsAvailable(IdsAvailable);
	}
	
	
	
	
	/// <summary>
	/// Keeps only the user id; pushToken is not stored.
	/// </summary>
	void IdsAvailable(string userID, string pushToken) {
		OneSignalUserId = userID;
	}



	
	
	/// <summary>
	/// Each tick adds about a tenth of checkUnits.checkEarningPop, rounded, so ten ticks a second
	/// add about one full value per second. The unit display and the money range check come next.
	/// Money is then written as a string, but PlayerPrefs.Save is not called here.
	/// </summary>
	void increaseMoney(){

		// Growth stops only in the top range 19 once money passes 900000000000; every lower range
		// keeps adding. With 900000000001, range 19 skips the tick but range 18 does not.
		if (money <= 900000000000 || moneyRange != 19) {
			money += (long)Mathf.Round (checkUnits.checkEarningPop () / 10);

			// The display update runs before the range check, the same order HandleNotification
			// uses.
			checkUnits.checkUnitChange (moneyText);
		
			moneyFunctions.checkMoneyRangeIncrease ();

			PlayerPrefs.SetString ("money", money.ToString());
		}

	}
	
	/// <summary>
	/// Pays income for the time since the stored lastTime stamp: seconds away multiplied by
	/// checkUnits.checkEarningPop, then rounded. For example, 600 seconds at a value of 50 adds
	/// 30000. It then writes now as the new stamp. If both a resume and a focus event arrive, the
	/// second call finds a gap near zero.
	/// </summary>
	void addMoneyEarnedWhileIdle(){

		long temp;
		// The old stamp is read before the new time is fetched. With no stamp, the previous
		// currentTime is used as the start.
		if (PlayerPrefs.HasKey ("lastTime"))
			temp = Convert.ToInt64 (PlayerPrefs.GetString ("lastTime"));
		else
			temp = currentTime.ToBinary ();

		currentTime = GetUniversalTime ();
		if (currentTime == DateTime.MinValue.ToUniversalTime ())
			currentTime = DateTime.UtcNow;

		lastTime = DateTime.FromBinary (temp);

		timeDifference = currentTime.Subtract (lastTime);

		money += (long)Mathf.Round (checkUnits.checkEarningPop () * (float)timeDifference.TotalSeconds);
		PlayerPrefs.SetString ("lastTime", currentTime.ToBinary ().ToString ());
	}
	
	
	
	/// <summary>
	/// Moves the seven-day row forward or resets it, based on whole days since the last reward. It
	/// pays the reward for the resulting day when at least one day has passed, or on the very first
	/// call. It then fills the labels and ticks, and saves the day, the reward time, money and
	/// majols with PlayerPrefs.Save. Example: stored day 2 with one day passed pays day 3; three
	/// days passed resets to day 0 and pays that.
	/// </summary>
	void dailyReward(){
		
		TimeSpan elapsedDays = currentTime.Subtract(lastTimeYouGotDailyReward);
		daysPassed = elapsedDays.Days;




		
		// Exactly one day continues the row, and more than one resets it to day 0. A gap of 0 or
		// less leaves the day unchanged.
		if (daysPassed == 1)
			dailyRewardDay ++;
		else if (daysPassed > 1)
			dailyRewardDay = 0;
		
		
		
		if (firstTimeDailyReward == 1 || daysPassed > 0) {
			
			// Cleared and saved before paying, so the first-time path pays only once.
			firstTimeDailyReward = 0;
			PlayerPrefs.SetInt("firstTimeDailyReward", firstTimeDailyReward);
			
			popUpMessageScript.popUpDailyReward();
			
			// Ticks symbols 0 up to the current day inclusive, so day 3 ticks four symbols.
			for(int i = 0;i <= dailyRewardDay; i++){
				dailyRewardSymbols[i].sprite = greenTick;
			}
			
			
			
			
			
			// In the first range the amounts are plain numbers added straight to money. The labels
			// show them through calculatePrice.checkUpgradePrice with range 1.
			if (moneyRange == 1) {
				dailyRewardText [0].text = calculatePrice.checkUpgradePrice (20000, 1);
				dailyRewardText [1].text = calculatePrice.checkUpgradePrice (40000000, 1);
				dailyRewardText [2].text = calculatePrice.checkUpgradePrice (600000000, 1);
				dailyRewardText [3].text = calculatePrice.checkUpgradePrice (10000000000, 1);
				dailyRewardText [4].text = calculatePrice.checkUpgradePrice (100000000000, 1);
				dailyRewardText [5].text = calculatePrice.checkUpgradePrice (300000000000, 1);
				dailyRewardText [6].text = calculatePrice.checkUpgradePrice (700000000000, 1);
				
				// Each of days 0 to 6 has a case. Days 5 and 6 also add majols and refresh
				// majolsText.
				switch (dailyRewardDay) {
					
				case 0:
					money += 20000;
					break;
				case 1:
					money += 40000000;
					break;
				case 2:
					money += 600000000;
					break;
				case 3:
					money += 10000000000;
					break;
				case 4:
					money += 100000000000;
					break;
				case 5:
					money += 300000000000;
					majols += 2;
					
					majolsText.text = majols.ToString ();
					break;
				case 6:
					money += 700000000000;
					majols += 8;
					
					majolsText.text = majols.ToString ();
					break;

				default:
					
					break;
				}
				
				
			} else if (moneyRange > 1) {
				
				// From range 2 upward, each base amount is passed with moneyRange to
				// calculatePrice.checkPricePop for the sum added, and to checkUpgradePrice for the
				// label. A moneyRange below 1 pays nothing.
				dailyRewardText [0].text = calculatePrice.checkUpgradePrice (5000000000, moneyRange);
				dailyRewardText [1].text = calculatePrice.checkUpgradePrice (15000000000, moneyRange);
				dailyRewardText [2].text = calculatePrice.checkUpgradePrice (30000000000, moneyRange);
				dailyRewardText [3].text = calculatePrice.checkUpgradePrice (70000000000, moneyRange);
				dailyRewardText [4].text = calculatePrice.checkUpgradePrice (100000000000, moneyRange);
				dailyRewardText [5].text = calculatePrice.checkUpgradePrice (135000000000, moneyRange);
				dailyRewardText [6].text = calculatePrice.checkUpgradePrice (200000000000, moneyRange);
				
				switch (dailyRewardDay) {
					
				case 0:
					money += calculatePrice.checkPricePop (5000000000, moneyRange);
					break;
				case 1:
					money += calculatePrice.checkPricePop (15000000000, moneyRange);
					break;
				case 2:
					money += calculatePrice.checkPricePop (30000000000, moneyRange);
					break;
				case 3:
					money += calculatePrice.checkPricePop (70000000000, moneyRange);
					break;
				case 4:
					money += calculatePrice.checkPricePop (100000000000, moneyRange);
					break;
				case 5:
					money += calculatePrice.checkPricePop (135000000000, moneyRange);
					majols += 2;
					
					majolsText.text = majols.ToString ();
					break;
				case 6:
					money += calculatePrice.checkPricePop (200000000000, moneyRange);
					majols += 8;
					
					majolsText.text = majols.ToString ();
					break;

				default:
					
					break;
				}
				
			}
			

		}
		
		
		
		// After day 6 the row starts over. The day goes back to 0 and the reward time key is
		// deleted, which makes the block below stamp a fresh time.
		if (dailyRewardDay == 6) {
			dailyRewardDay = 0;
			PlayerPrefs.DeleteKey("lastTimeYouGotDailyReward");
		}
		// The reset above runs before this save, so the saved day stays between 0 and 5.
		PlayerPrefs.SetInt ("dailyRewardDay", dailyRewardDay);
		
		
		
		
		// the time of the last reward moves only with a reward, so that coming back within a day keeps the row going
		if (daysPassed > 0 || !PlayerPrefs.HasKey ("lastTimeYouGotDailyReward")) {
			// Fetched again rather than reusing currentTime, with the same fallback to the device
			// clock.
			lastTimeYouGotDailyReward = GetUniversalTime ();
			if (lastTimeYouGotDailyReward == DateTime.MinValue.ToUniversalTime ())
				lastTimeYouGotDailyReward = DateTime.UtcNow;
			
			PlayerPrefs.SetString ("lastTimeYouGotDailyReward", lastTimeYouGotDailyReward.ToBinary ().ToString ());
		}



		
		// Money and majols are written and flushed here because the payout above may have changed
		// them.
		PlayerPrefs.SetString ("money", money.ToString());
		PlayerPrefs.SetInt ("majols", majols);
		
		PlayerPrefs.Save ();



	}
	
	
	
	/// <summary>
	/// Sends five analytics events with money and the shop counts. It then stamps lastTime with the
	/// current time so the next launch can measure time away, flushes the prefs and reports the
	/// score.
	/// </summary>
	void OnApplicationQuit(){
		
		// Each label carries the values as text with an event value of 0. Together the five events
		// cover money, range, multiplier and the owned count of all twelve shops.
		googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Money").SetEventAction("Action").SetEventLabel("Money: " + money.ToString() + " Money Range: " + moneyRange + " Multiplier: " + earningMultiplier).SetEventValue(0));
		googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Swordshops1 owned: " + swordshop1owned + " Swordshops2 owned: " + swordshop2owned + "Swordshops3 owned: " + swordshop3owned).SetEventValue(0));
		googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Bowshops1 owned: " + bowshop1owned + " Bowshops2 owned: " + bowshop2owned + "Bowshops3 owned: " + bowshop3owned).SetEventValue(0));
		googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Staffshops1 owned: " + staffshop1owned + " Staffshops2 owned: " + staffshop2owned + "Staffshops3 owned: " + staffshop3owned).SetEventValue(0));
		googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Potionshops1 owned: " + potionshop1owned + " Potionshops2 owned: " + potionshop2owned + "Potionshops3 owned: " + potionshop3owned).SetEventValue(0));
		


		lastTime = GetUniversalTime ();
		if (lastTime == DateTime.MinValue.ToUniversalTime ())
			lastTime = DateTime.UtcNow;
		
		PlayerPrefs.SetString ("lastTime", lastTime.ToBinary ().ToString ());

		PlayerPrefs.Save ();
		
		
		
		
		postScoreGooglePlay ();

	}
	
	
	
	/// <summary>
	/// When pause is true it does the same as quitting: log, stamp, save and report the score. When
	/// pause is false it pays idle income and then lets the quests script catch up on quest and
	/// health progress.
	/// </summary>
	void OnApplicationPause(bool pause){
		
		if (pause) {
			
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Money").SetEventAction("Action").SetEventLabel("Money: " + money.ToString() + " Money Range: " + moneyRange + " Multiplier: " + earningMultiplier).SetEventValue(0));
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Swordshops1 owned: " + swordshop1owned + " Swordshops2 owned: " + swordshop2owned + "Swordshops3 owned: " + swordshop3owned).SetEventValue(0));
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Bowshops1 owned: " + bowshop1owned + " Bowshops2 owned: " + bowshop2owned + "Bowshops3 owned: " + bowshop3owned).SetEventValue(0));
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Staffshops1 owned: " + staffshop1owned + " Staffshops2 owned: " + staffshop2owned + "Staffshops3 owned: " + staffshop3owned).SetEventValue(0));
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Potionshops1 owned: " + potionshop1owned + " Potionshops2 owned: " + potionshop2owned + "Potionshops3 owned: " + potionshop3owned).SetEventValue(0));
			


			lastTime = GetUniversalTime ();
			if (lastTime == DateTime.MinValue.ToUniversalTime ())
				lastTime = DateTime.UtcNow;
			
			PlayerPrefs.SetString ("lastTime", lastTime.ToBinary ().ToString ());
			
			PlayerPrefs.Save ();
			
			
			
			
			postScoreGooglePlay ();



		} else {
			
			
		
			// If the focus-gained branch also runs on this return, the stamp written here keeps
			// its payout near zero.
			addMoneyEarnedWhileIdle ();
			questsSignTapScript.resumeQuestsProgressWhenFocusTrue ();
			questsSignTapScript.addElapsedHealthProgress ();



		}
		
	}
	
	
	
	/// <summary>
	/// Mirrors OnApplicationPause with the flag reversed. Gaining focus pays idle income and
	/// resumes quests. Losing focus logs, stamps, saves and reports the score.
	/// </summary>
	void OnApplicationFocus(bool focus){
		
		if (focus) {
			
			addMoneyEarnedWhileIdle ();
			questsSignTapScript.resumeQuestsProgressWhenFocusTrue ();
			questsSignTapScript.addElapsedHealthProgress ();
			
			
		} else {
			
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Money").SetEventAction("Action").SetEventLabel("Money: " + money.ToString() + " Money Range: " + moneyRange + " Multiplier: " + earningMultiplier).SetEventValue(0));
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Swordshops1 owned: " + swordshop1owned + " Swordshops2 owned: " + swordshop2owned + "Swordshops3 owned: " + swordshop3owned).SetEventValue(0));
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Bowshops1 owned: " + bowshop1owned + " Bowshops2 owned: " + bowshop2owned + "Bowshops3 owned: " + bowshop3owned).SetEventValue(0));
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Staffshops1 owned: " + staffshop1owned + " Staffshops2 owned: " + staffshop2owned + "Staffshops3 owned: " + staffshop3owned).SetEventValue(0));
			googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Shops").SetEventAction("Action").SetEventLabel("Potionshops1 owned: " + potionshop1owned + " Potionshops2 owned: " + potionshop2owned + "Potionshops3 owned: " + potionshop3owned).SetEventValue(0));
			
			
			lastTime = GetUniversalTime ();
			if (lastTime == DateTime.MinValue.ToUniversalTime ())
				lastTime = DateTime.UtcNow;
			
			PlayerPrefs.SetString ("lastTime", lastTime.ToBinary ().ToString ());
			PlayerPrefs.Save ();
			
			
			
			
			postScoreGooglePlay ();
			
		}
		
	}
	
	/// <summary>
	/// Static notification callback that reads only additionalData; message and isActive are not
	/// used. It acts on the first of six keys found, in the order they are checked. A null
	/// dictionary, or one with none of those keys, does nothing.
	/// </summary>
	private static void HandleNotification (string message, Dictionary<string, object> additionalData, bool isActive)
	{
		if (additionalData != null) {

			if (additionalData.ContainsKey("questCompleted")) {

				// Both quest keys open the quests screen through the static questsSignTapScript
				// set in Start.
				questsSignTapScript.GoToQuestsScreen();

			} else if (additionalData.ContainsKey("fullHP")) {
				
				questsSignTapScript.GoToQuestsScreen();
				
			} else if (additionalData.ContainsKey("facebook")) {

				// This key and the next two open a web page in the browser.
				Application.OpenURL("https://www.facebook.com/examplegamestudio");

			} else if (additionalData.ContainsKey("twitter")) {
				
				Application.OpenURL("https://twitter.com/ExampleGameStudio");
				
			} else if (additionalData.ContainsKey("rate")) {

				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.idlegame");

			} else if (additionalData.ContainsKey("getBack")) {

				// The handler is static, so it looks up the startup instance on Main Camera to
				// reach the money and majols texts.
				startup startupScript = GameObject.Find("Main Camera").GetComponent<startup>();

				// Adds 5000000000 money and 2 majols. It then runs the same display and range
				// steps as increaseMoney and saves both with Save.
				money += 5000000000;
				
				checkUnits.checkUnitChange (startupScript.moneyText);
				
				moneyFunctions.checkMoneyRangeIncrease ();
				
				PlayerPrefs.SetString ("money", money.ToString());
				


				
				majols += 2;
				
				startupScript.majolsText.text = majols.ToString ();

				PlayerPrefs.SetInt ("majols", majols);
				
				
				
				PlayerPrefs.Save ();

			}
			
		}
	}
	
	
	
	
	/// <summary>
	/// Sets the thirteen achievement ids: twelve for the shop tiers across the four categories and
	/// one for all shops.
	/// </summary>
	public static void assignAchievementsStrings(){

		woodenSwordshops100 = "YOUR_ACHIEVEMENT_ID_WOODEN_SWORDSHOPS";
		woodenBowshops100 = "YOUR_ACHIEVEMENT_ID_WOODEN_BOWSHOPS";
		woodenStaffshops100 = "YOUR_ACHIEVEMENT_ID_WOODEN_STAFFSHOPS";
		smallPotionshops100 = "YOUR_ACHIEVEMENT_ID_SMALL_POTIONSHOPS";
		
		copperSwordshops100 = "YOUR_ACHIEVEMENT_ID_COPPER_SWORDSHOPS";
		copperBowshops100 = "YOUR_ACHIEVEMENT_ID_COPPER_BOWSHOPS";
		copperStaffshops100 = "YOUR_ACHIEVEMENT_ID_COPPER_STAFFSHOPS";
		mediumPotionshops100 = "YOUR_ACHIEVEMENT_ID_MEDIUM_POTIONSHOPS";
		
		steelSwordshops100 = "YOUR_ACHIEVEMENT_ID_STEEL_SWORDSHOPS";
		steelBowshops100 = "YOUR_ACHIEVEMENT_ID_STEEL_BOWSHOPS";
		steelStaffshops100 = "YOUR_ACHIEVEMENT_ID_STEEL_STAFFSHOPS";
		largePotionshops100 = "YOUR_ACHIEVEMENT_ID_LARGE_POTIONSHOPS";
		allShops100 = "YOUR_ACHIEVEMENT_ID_ALL_SHOPS";


	}
	


	
	/// <summary>
	/// Puts the given sprite on the achievement image, sets its Animator integer animState to 1,
	/// and plays the sound only when sfxOn is 1. It then reports progress 100.0 for the id, which
	/// unlocks it; the result callback is empty.
	/// </summary>
	public static void unlockAchievement(string whichID, Sprite achievementSprite){

		achievementImg.GetComponent<SpriteRenderer> ().sprite = achievementSprite;
		achievementImg.GetComponent<Animator> ().SetInteger ("animState", 1);
		
		if (sfxOn == 1) {
			achievementSnd.Play ();
		}
		
		Social.ReportProgress (whichID, 100.0, (bool success) => {
		});

	}



	/// <summary>
	/// Reports to one leaderboard for each moneyRange from 1 to 19. Range 1 sends money itself,
	/// while ranges 2 to 19 send checkUnits.returnMoneyForLeaderboard. Any other range reports
	/// nothing, and every callback ignores the result. Example: moneyRange 4 posts to the range 4
	/// board.
	/// </summary>
	public static void postScoreGooglePlay(){

		if (moneyRange == 1)
			Social.ReportScore (money, "YOUR_LEADERBOARD_ID_RANGE_1", (bool success) => {
		});
		
		else if (moneyRange == 2)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_2", (bool success) => {
		});
		
		else if (moneyRange == 3)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_3", (bool success) => {
		});
		
		else if (moneyRange == 4)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_4", (bool success) => {
		});
		
		else if (moneyRange == 5)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_5", (bool success) => {
		});
		
		else if (moneyRange == 6)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_6", (bool success) => {
		});
		
		else if (moneyRange == 7)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_7", (bool success) => {
		});
		
		else if (moneyRange == 8)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_8", (bool success) => {
		});
		
		else if (moneyRange == 9)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_9", (bool success) => {
		});
		
		else if (moneyRange == 10)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_10", (bool success) => {
		});
		
		else if (moneyRange == 11)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_11", (bool success) => {
		});
		
		else if (moneyRange == 12)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_12", (bool success) => {
		});
		
		else if (moneyRange == 13)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_13", (bool success) => {
		});
		
		else if (moneyRange == 14)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_14", (bool success) => {
		});
		
		else if (moneyRange == 15)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_15", (bool success) => {
		});
		
		else if (moneyRange == 16)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_16", (bool success) => {
		});
		
		else if (moneyRange == 17)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_17", (bool success) => {
		});
		
		else if (moneyRange == 18)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_18", (bool success) => {
		});
		
		else if (moneyRange == 19)
			Social.ReportScore (checkUnits.returnMoneyForLeaderboard(), "YOUR_LEADERBOARD_ID_RANGE_19", (bool success) => {
		});

	}


	
	/// <summary>
	/// First-play coroutine that dims the screen and shows story and hint texts for fixed times.
	/// Along the way it opens production, a category, upgrades and the shop screen by calling
	/// methods on their sign and category scripts, then returns home. The portrait steps wait 5, 2,
	/// 3, 2, 3, 3, 3.5 and 2 seconds, 23.5 in all. It ends by paying the daily reward, saving
	/// firstTimePlay as 0 and starting Play Games sign-in.
	/// </summary>
	public IEnumerator introductionAndTutorial() {

		SpriteRenderer introductionAndTutorialScreen = GameObject.Find ("blackScreen").GetComponent<SpriteRenderer> ();
		Text tutorialText = GameObject.Find ("TutorialCanvas/tutorialText").GetComponent<Text> ();
		Transform tutorialTextTransform = GameObject.Find ("TutorialCanvas/tutorialText").GetComponent<Transform> ();

		
		introductionAndTutorialScreen.enabled = true;
		tutorialText.enabled = true;
		
		if (Screen.orientation == ScreenOrientation.Portrait) {

			// The three home signs lose their colliders, so taps cannot leave the home screen
			// during the story and the first hints.
			GameObject.Find ("homescreen/productionSign").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("homescreen/upgradesSign").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("homescreen/questsSign").GetComponent<BoxCollider2D>().enabled = false;
			
			
			tutorialText.text = "THIS IS THE STORY OF A HUMBLE MAN \n WHO USED TO CLEAN A FARM \n FROM COW DUNG FOR AN EVIL RICH MAN...\nBUT THE TIME HAS COME FOR HIM \n" +
				" TO BECOME WEALTHY AND FREE \n THE DAY HE FOUND A MAGICAL BALL... \n ONLY YOU CAN GUIDE HIM TO SUCCESS!";
			yield return new WaitForSeconds (5);
			
			// After the story, the backing becomes black at 70% opacity so the screens behind show
			// through during the hints.
			Color color = new Color (0, 0, 0, 0.7f);
			introductionAndTutorialScreen.color = color;

			tutorialText.text = "TAP THE BALL \n TO EARN MONEY!";
			yield return new WaitForSeconds (2);


			// Moves the text up 1.5 units for the top-bar hint. It moves down 2 later, ending 0.5
			// below where it began.
			Vector2 positionVector = new Vector2 (tutorialTextTransform.position.x, tutorialTextTransform.position.y + 1.5f);
			tutorialTextTransform.position = positionVector;
			
			tutorialText.text = "THE TOP BAR SHOWS YOU\nHOW MUCH MONEY YOU OWN AND EARN!\n\n\n\n\n\n\n\n\n\n\n\nTHE SIGNS UP HERE WILL\nGET YOU TO THEIR RESPECTIVE SCREEN";
			tutorialText.fontSize = 36;
			yield return new WaitForSeconds (3);

			// Colliders come back just before the production screen opens. The four category
			// buttons are then locked during the next hint.
			GameObject.Find ("homescreen/productionSign").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("homescreen/upgradesSign").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("homescreen/questsSign").GetComponent<BoxCollider2D>().enabled = true;
			
			GameObject.Find ("homescreen/productionSign").GetComponent<productionSignTap>().GoToProductionScreen();
			
			GameObject.Find ("productionCatSelectionScreen/selectSwords").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("productionCatSelectionScreen/selectBows").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("productionCatSelectionScreen/selectStaffs").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("productionCatSelectionScreen/selectPotions").GetComponent<BoxCollider2D> ().enabled = false;



			positionVector = new Vector2 (tutorialTextTransform.position.x, tutorialTextTransform.position.y);
			tutorialTextTransform.position = positionVector;

			
			tutorialText.text = "HERE YOU SELECT THE SHOP CATEGORY...";
			yield return new WaitForSeconds (2);
			
		
			GameObject.Find ("productionCatSelectionScreen/selectSwords").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("productionCatSelectionScreen/selectBows").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("productionCatSelectionScreen/selectStaffs").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("productionCatSelectionScreen/selectPotions").GetComponent<BoxCollider2D> ().enabled = true;

			// Calls thingsToDoWhenClicked on the swords category script before the shop hint
			// appears.
			GameObject.Find ("productionCatSelectionScreen/selectSwords").GetComponent<swordsCatTap>().thingsToDoWhenClicked();

			
			tutorialText.text = "...AND YOU TAP ON A SHOP TO BUY IT!\nEVERY SHOP WILL MAKE YOU\nEARN SOME MONEY";
			yield return new WaitForSeconds (3);
			
			// Goes back two steps, to category selection and then home, before opening upgrades.
			goBackArrowScript.goToProductionCatSelectionScreen ();
			goBackArrowScript.goToHomeScreen ();
			
			GameObject.Find ("homescreen/upgradesSign").GetComponent<upgradesSignTap>().GoToUpgradesScreen();
			


			tutorialText.text = "HERE YOU CAN BUY UPGRADES\nTO EARN EVER MORE!";
			yield return new WaitForSeconds (3);
			
			// thingToDoForTutorial runs before the premium currency hint, which sits 2 units
			// lower.
			GameObject.Find ("upgradesAndShopScreen/shopText").GetComponent<shopTextTap>().thingToDoForTutorial ();
			

			positionVector = new Vector2 (tutorialTextTransform.position.x, tutorialTextTransform.position.y - 2f);
			tutorialTextTransform.position = positionVector;
			
			tutorialText.text = "YOU CAN ALWAYS BUY\nSOME MAJOLS IF YOU WANT\nEASY LIFE...\n\n\nMAJOLS ARE RPG MARKET IDLE\nPREMIUM CURRENCY";
			tutorialText.fontSize = 42;
			yield return new WaitForSeconds (3.5f);
			
			goBackArrowScript.goToHomeScreenFromUpgradesScreen();
			
			
			
			// The signs are locked again during the final message and unlocked just before the
			// overlay hides.
			GameObject.Find ("homescreen/productionSign").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("homescreen/upgradesSign").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("homescreen/questsSign").GetComponent<BoxCollider2D>().enabled = false;




			tutorialText.text = "GOOD LUCK\nON YOUR WAY TO RICHNESS!";
			yield return new WaitForSeconds (2);
			

			GameObject.Find ("homescreen/productionSign").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("homescreen/upgradesSign").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("homescreen/questsSign").GetComponent<BoxCollider2D>().enabled = true;
			
			
			
			introductionAndTutorialScreen.enabled = false;
			tutorialText.enabled = false;

		} else if (Screen.orientation == ScreenOrientation.LandscapeLeft) {

			
			// Same steps as the portrait branch, with single-line texts and offsets of +1 and then
			// -1.5; the font size is left unchanged.
			GameObject.Find ("homescreen/productionSign").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("homescreen/upgradesSign").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("homescreen/questsSign").GetComponent<BoxCollider2D>().enabled = false;




			tutorialText.text = "THIS IS THE STORY OF A HUMBLE MAN \n WHO USED TO CLEAN A FARM \n FROM COW DUNG FOR AN EVIL RICH MAN...\nBUT THE TIME HAS COME FOR HIM \n" +
				" TO BECOME WEALTHY AND FREE \n THE DAY HE FOUND A MAGICAL BALL... \n ONLY YOU CAN GUIDE HIM TO SUCCESS!";
			yield return new WaitForSeconds (5);
			
			Color color = new Color (0, 0, 0, 0.7f);
			introductionAndTutorialScreen.color = color;



			tutorialText.text = "TAP THE BALL TO EARN MONEY!";
			yield return new WaitForSeconds (2);


			Vector2 positionVector = new Vector2 (tutorialTextTransform.position.x, tutorialTextTransform.position.y + 1);
			tutorialTextTransform.position = positionVector;
			
			tutorialText.text = "THE TOP BAR SHOWS YOU HOW MUCH MONEY YOU OWN AND EARN!\n\n\n\n\n\n\n\n\n\nTHE SIGNS UP HERE WILL GET YOU TO THEIR RESPECTIVE SCREEN";
			yield return new WaitForSeconds (3);



			GameObject.Find ("homescreen/productionSign").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("homescreen/upgradesSign").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("homescreen/questsSign").GetComponent<BoxCollider2D>().enabled = true;
			
			GameObject.Find ("homescreen/productionSign").GetComponent<productionSignTap>().GoToProductionScreen();
			
			GameObject.Find ("productionCatSelectionScreen/selectSwords").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("productionCatSelectionScreen/selectBows").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("productionCatSelectionScreen/selectStaffs").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("productionCatSelectionScreen/selectPotions").GetComponent<BoxCollider2D> ().enabled = false;



			positionVector = new Vector2 (tutorialTextTransform.position.x, tutorialTextTransform.position.y);
			tutorialTextTransform.position = positionVector;

			
			tutorialText.text = "HERE YOU SELECT THE SHOP CATEGORY...";
			yield return new WaitForSeconds (2);
			
			
			GameObject.Find ("productionCatSelectionScreen/selectSwords").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("productionCatSelectionScreen/selectBows").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("productionCatSelectionScreen/selectStaffs").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("productionCatSelectionScreen/selectPotions").GetComponent<BoxCollider2D> ().enabled = true;
			
			GameObject.Find ("productionCatSelectionScreen/selectSwords").GetComponent<swordsCatTap>().thingsToDoWhenClicked();

			
			tutorialText.text = "...AND YOU TAP ON A SHOP TO BUY IT!\nEVERY SHOP WILL MAKE YOU EARN SOME MONEY";
			yield return new WaitForSeconds (3);
			
			goBackArrowScript.goToProductionCatSelectionScreen ();
			goBackArrowScript.goToHomeScreen ();
			
			GameObject.Find ("homescreen/upgradesSign").GetComponent<upgradesSignTap>().GoToUpgradesScreen();

			

			tutorialText.text = "HERE YOU CAN BUY UPGRADES TO EARN EVER MORE!";
			yield return new WaitForSeconds (3);
			
			GameObject.Find ("upgradesAndShopScreen/shopText").GetComponent<shopTextTap>().thingToDoForTutorial ();

			
			
			positionVector = new Vector2 (tutorialTextTransform.position.x, tutorialTextTransform.position.y - 1.5f);
			tutorialTextTransform.position = positionVector;
			
			tutorialText.text = "YOU CAN ALWAYS BUY SOME MAJOLS IF YOU WANT\nEASY LIFE...\n\n\nMAJOLS ARE RPG MARKET IDLE PREMIUM CURRENCY";
			yield return new WaitForSeconds (3.5f);
			
			goBackArrowScript.goToHomeScreenFromUpgradesScreen ();



			
			GameObject.Find ("homescreen/productionSign").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("homescreen/upgradesSign").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("homescreen/questsSign").GetComponent<BoxCollider2D>().enabled = false;




			tutorialText.text = "GOOD LUCK\nON YOUR WAY TO RICHNESS!";
			yield return new WaitForSeconds (2);
			

			GameObject.Find ("homescreen/productionSign").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("homescreen/upgradesSign").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("homescreen/questsSign").GetComponent<BoxCollider2D>().enabled = true;
			
			introductionAndTutorialScreen.enabled = false;
			tutorialText.enabled = false;

		}
		

		
		// Runs after either branch, and also when the orientation matched neither. So on a first
		// run the reward comes only once the tutorial ends.
		dailyReward ();
		
		firstTimePlay = 0;
		PlayerPrefs.SetInt ("firstTimePlay", 0);



		// Activate the Google Play Games platform
		PlayGamesPlatform.Activate ();
		// authenticate user:
		Social.localUser.Authenticate ((bool success) => {
		});

	}


	
	/// <summary>
	/// Asks a web time service for the current time and returns it in UTC. On any failure it
	/// returns DateTime.MinValue converted to UTC, and callers compare with that same converted
	/// value before falling back to DateTime.UtcNow. The request is synchronous, so the calling
	/// frame waits for the answer.
	/// </summary>
	public static DateTime GetUniversalTime() {

		DateTime dt = DateTime.MinValue;
		
		try {
			// The as-cast gives null if the request is not an HTTP one; the block is then skipped
			// and the fallback returned.
			HttpWebRequest request = WebRequest.Create("http://nist.time.gov/actualtime.cgi?lzbc=siqm9b") as HttpWebRequest;
			if (request != null)
			{
				request.Method = "GET";
				request.Accept = "text/html, application/xhtml+xml, */*";
				request.UserAgent = "Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.1; Trident/6.0)";
				request.ContentType = "application/x-www-form-urlencoded";
				// NoCacheNoStore makes each call reach the server rather than a cached answer.
				request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
				// the game waits for the answer: a server that is slow or out of reach holds it two seconds at most
				request.Timeout = 2000;
				request.ReadWriteTimeout = 2000;
				HttpWebResponse response = request.GetResponse() as HttpWebResponse;
				// Any status other than OK leaves dt at MinValue.
				if (response != null && response.StatusCode == HttpStatusCode.OK)
				{
					StreamReader stream = new StreamReader(response.GetResponseStream());
					string html = stream.ReadToEnd(); //<timestamp time=\"1395772696469995\" delay=\"1395772696469995\"/>
					response.Close();
					// Takes the characters after time=" up to the next quote. Dividing by 1000
					// means the value is in microseconds since 1970; the sample in the comment
					// above becomes 1395772696469.995 milliseconds. If the pattern is not found,
					// the conversion throws and the catch returns the fallback.
					string time = Regex.Match(html, @"(?<=\btime="")[^""]*").Value;
					double milliseconds = Convert.ToInt64(time) / 1000.0;
					// The epoch value has Unspecified kind, which ToLocalTime treats as UTC. The
					// ToUniversalTime at the end converts it back, so the returned value is UTC.
					dt = new DateTime(1970, 1, 1).AddMilliseconds(milliseconds).ToLocalTime();
				}
			}
		} catch (Exception) {
			// Network errors, timeouts and values that cannot be parsed all end here.
			dt = DateTime.MinValue;
		}
		
		// Also applied to the MinValue fallback, which is why callers compare with
		// DateTime.MinValue.ToUniversalTime() rather than DateTime.MinValue.
		return dt.ToUniversalTime();
	}


}
