/*
 * Runs the quests screen. It offers two quests drawn from a fixed list, sends the selected hero on
 * one, advances that hero's progress bar in game time and by clock time between sessions, and pays
 * or fails the quest by a roll stored when it was accepted. Awake loads every field from
 * PlayerPrefs and Start finds the shared objects by name, so Start's catch-up calls and every
 * later method rely on both having run. Health changes go through setHealth and progress through
 * setProgress, and each call writes the bar and PlayerPrefs. A quest that fills while another
 * screen is shown is only marked completed, and GoToQuestsScreen settles it on the next visit.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class questsSignTap : MonoBehaviour {

	private GameObject door_lock;
	private popUpMessage popUpMessageScript;
	private SpriteRenderer attentionMark;
	private Text moneyText;
	private Text majolsText;
	/// <summary>
	/// Filled in Start from "questsHeroes/hero1" to "hero3", indexed 0 to 2 like selectedHero.
	/// </summary>
	private SpriteRenderer[] heroSprites = new SpriteRenderer[3];
	private BoxCollider2D[] heroColliders = new BoxCollider2D[3];

	/// <summary>
	/// Only the home screen, added in Start; GameObjectsToShow is set from outside.
	/// </summary>
	private List<GameObject> GameObjectsToHide = new List<GameObject>();
	public List<GameObject> GameObjectsToShow = new List<GameObject>();
	public SpriteRenderer heroSelectionLightSprite;

	// texts of the two quests on the board: [0] is the first, [1] the second
	public Text[] questTitleTexts;
	public Text[] successRateTexts;
	public Text[] timeTexts;
	public Text[] rewardTexts;

	// bars under each hero: the progress of his quest and his health
	public Image[] progressBars;
	public Image[] healthBars;
	public Text[] healthBarTexts;

	// saved under the same names in PlayerPrefs
	public int questsUnlocked;
	public int firstTimeQuests;
	public int questRange;
	public int questAccepted;
	public int questCompleted;
	public int savedm;
	public int savedm1;
	/// <summary>
	/// Static, so it keeps one value for all instances; 0 to 2 picks the entry in heroes,
	/// heroesMaxHealth and the per-hero bars.
	/// </summary>
	public static int selectedHero;
	public int hero1health;
	public int hero2health;
	public int hero3health;
	public float hiddenValue;
	public float progress1FillAmount;
	public float progress2FillAmount;
	public float progress3FillAmount;
	public float hero1healthFillAmount;
	public float hero2healthFillAmount;
	public float hero3healthFillAmount;
	/// <summary>
	/// The index of the hero whose bar the running quest fills, or -1 when no quest runs, which is
	/// also its default when nothing is saved.
	/// </summary>
	public int whichProgressBarSaveInt;
	public string savedQuestTitle1;
	public int savedSuccessRate1;
	public int savedTime1;
	/// <summary>
	/// Kept in PlayerPrefs as a string, since PlayerPrefs.SetInt holds only 32 bits; the premiums
	/// are kept the same way.
	/// </summary>
	public long savedMoneyReward1;
	public string savedMoneyReward1String;
	public int savedPremium1;
	public string savedQuestTitle2;
	public int savedSuccessRate2;
	public int savedTime2;
	public long savedMoneyReward2;
	public string savedMoneyReward2String;
	public int savedPremium2;
	public string savedMoneyReward;
	public string savedRewardRange;
	public string savedPremiumReward;
	public string savedSuccessRate;

	// seconds the accepted quest lasts
	private int questTime;

	// heroes: attack, defense, speed, luck
	private Hero[] heroes = {new Hero(1f, 60, 1f, 1f), new Hero(1.3f, 100, 0.8f, 1f), new Hero(1.1f, 60, 1.5f, 1.15f)};
	/// <summary>
	/// The health cap per hero, matching the default healths that Awake loads.
	/// </summary>
	private int[] heroesMaxHealth = {60, 100, 60};

	// quests from the easiest to the hardest
	private string[] questTitles = {"CLEAR THE RAT CELLAR", "ESCORT THE MERCHANT", "HUNT THE FOREST WOLVES", "GUARD THE CRYSTAL MINE", "SLAY THE SWAMP TROLL"};

	// seconds a hero needs to heal 1 health
	private const int healthRegenTime = 60;
	/// <summary>
	/// Game seconds counted toward the next point of healing; it starts at zero each run.
	/// </summary>
	private float healthTimer;

	void Awake () {
		questsUnlocked = PlayerPrefs.GetInt ("questsUnlocked", 0);
		firstTimeQuests = PlayerPrefs.GetInt ("firstTimeQuests", 1);
		questRange = PlayerPrefs.GetInt ("questRange", 1);
		questAccepted = PlayerPrefs.GetInt ("questAccepted", 0);
		questCompleted = PlayerPrefs.GetInt ("questCompleted", 0);
		savedm = PlayerPrefs.GetInt ("savedm", 0);
		savedm1 = PlayerPrefs.GetInt ("savedm1", 0);
		selectedHero = PlayerPrefs.GetInt ("selectedHero", 0);
		hero1health = PlayerPrefs.GetInt ("hero1health", 60);
		hero2health = PlayerPrefs.GetInt ("hero2health", 100);
		hero3health = PlayerPrefs.GetInt ("hero3health", 60);
		hiddenValue = PlayerPrefs.GetFloat ("hiddenValue", 1f);
		progress1FillAmount = PlayerPrefs.GetFloat ("progress1FillAmount", 0f);
		progress2FillAmount = PlayerPrefs.GetFloat ("progress2FillAmount", 0f);
		progress3FillAmount = PlayerPrefs.GetFloat ("progress3FillAmount", 0f);
		hero1healthFillAmount = PlayerPrefs.GetFloat ("hero1healthFillAmount", 1f);
		hero2healthFillAmount = PlayerPrefs.GetFloat ("hero2healthFillAmount", 1f);
		hero3healthFillAmount = PlayerPrefs.GetFloat ("hero3healthFillAmount", 1f);
		// -1 means no hero is on a quest; acceptQuest sets it and finishQuest resets it.
		whichProgressBarSaveInt = PlayerPrefs.GetInt ("whichProgressBarSaveInt", -1);
		savedQuestTitle1 = PlayerPrefs.GetString ("savedQuestTitle1", "");
		savedSuccessRate1 = PlayerPrefs.GetInt ("savedSuccessRate1", 0);
		savedTime1 = PlayerPrefs.GetInt ("savedTime1", 0);
		savedMoneyReward1 = System.Convert.ToInt64 (PlayerPrefs.GetString ("savedMoneyReward1", "0"));
		savedMoneyReward1String = PlayerPrefs.GetString ("savedMoneyReward1String", "");
		savedPremium1 = System.Convert.ToInt32 (PlayerPrefs.GetString ("savedPremium1", "0"));
		savedQuestTitle2 = PlayerPrefs.GetString ("savedQuestTitle2", "");
		savedSuccessRate2 = PlayerPrefs.GetInt ("savedSuccessRate2", 0);
		savedTime2 = PlayerPrefs.GetInt ("savedTime2", 0);
		savedMoneyReward2 = System.Convert.ToInt64 (PlayerPrefs.GetString ("savedMoneyReward2", "0"));
		savedMoneyReward2String = PlayerPrefs.GetString ("savedMoneyReward2String", "");
		savedPremium2 = System.Convert.ToInt32 (PlayerPrefs.GetString ("savedPremium2", "0"));
		savedMoneyReward = PlayerPrefs.GetString ("savedMoneyReward", "");
		savedRewardRange = PlayerPrefs.GetString ("savedRewardRange", "");
		savedPremiumReward = PlayerPrefs.GetString ("savedPremiumReward", "");
		savedSuccessRate = PlayerPrefs.GetString ("savedSuccessRate", "");
		questTime = PlayerPrefs.GetInt ("questTime", 0);
	}

	/// <summary>
	/// Needs the scene's objects under these exact paths; a renamed object makes Find return null
	/// and the GetComponent calls throw.
	/// </summary>
	void Start () {
		door_lock = GameObject.Find ("door_lockSnd");
		GameObjectsToHide.Add (GameObject.Find ("homescreen"));
		attentionMark = GameObject.Find ("homescreen/attentionMark").GetComponent<SpriteRenderer> ();
		popUpMessageScript = GameObject.Find ("Canvas/messageFrameImg").GetComponent<popUpMessage> ();
		moneyText = GameObject.Find ("Canvas/moneyText").GetComponent<Text> ();
		majolsText = GameObject.Find ("Canvas/majolsText").GetComponent<Text> ();
		for (int i = 0; i < 3; i++) {
			heroSprites [i] = GameObject.Find ("questsHeroes/hero" + (i + 1)).GetComponent<SpriteRenderer> ();
			heroColliders [i] = GameObject.Find ("questsHeroes/hero" + (i + 1)).GetComponent<BoxCollider2D> ();
		}

		// time passed since the game was last played
		resumeQuestsProgressWhenFocusTrue ();
		addElapsedHealthProgress ();
	}

	// the quest and the healing go on in game time while the game runs
	void Update () {
		// While a quest runs, each frame adds deltaTime / questTime; for a 300 s quest, a 0.02 s
		// frame adds about 0.000067.
		if (questAccepted == 1 && questCompleted == 0) {
			setProgress (progressOf (whichProgressBarSaveInt) + Time.deltaTime / questTime);
		}

		// After 60 game seconds every hero gains 1 health, and the leftover seconds carry over to
		// the next count.
		healthTimer += Time.deltaTime;
		if (healthTimer >= healthRegenTime) {
			healthTimer -= healthRegenTime;
			for (int i = 0; i < 3; i++) {
				setHealth (i, healthOf (i) + 1);
			}
			// Records the clock time of the last count, so the next start heals only for the time
			// after it.
			savedm1 = clockSeconds ();
			PlayerPrefs.SetInt ("savedm1", savedm1);
		}
	}

	public void GoToQuestsScreen () {
		// Marks the quests screen as the current one before anything else, so a quest that
		// completes while it is shown finishes at once in setProgress.
		goBackArrow.whichScreen = 4;

		if (startup.sfxOn == 1) {
			door_lock.GetComponent<AudioSource> ().Play ();
		}

		hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow);

		for (int i = 0; i < 3; i++) {
			heroSprites [i].enabled = true;
			heroColliders [i].enabled = true;
			// Only the selected hero's health bar and text are visible.
			healthBars [i].enabled = i == selectedHero;
			healthBarTexts [i].enabled = i == selectedHero;
			progressBars [i].fillAmount = progressOf (i);
			// Writes the stored health again to refresh that bar's fill and its text.
			setHealth (i, healthOf (i));
		}
		heroSelectionLightSprite.enabled = true;
		hero1tap.findLight ();
		hero1tap.whereToMove = selectedHero;
		hero1tap.heroSelectionLight.GetComponent<Animator> ().SetInteger ("lightState", 1);

		GoogleAnalyticsV4 googleAnalytics = GameObject.Find ("GAv4").GetComponent<GoogleAnalyticsV4> ();
		googleAnalytics.LogScreen ("Quests Screen");

		// A completed quest is paid first, and finishQuest draws the next two; otherwise the board
		// is drawn the first time and then only recomputed for the selected hero.
		if (questCompleted == 1) {
			finishQuest ();
		} else if (questsUnlocked == 0) {
			drawQuests ();
		} else {
			rewriteQuestsTexts ();
		}

		// The introduction pops up only on the first visit, and the saved flag keeps it from
		// coming back.
		if (firstTimeQuests == 1) {
			popUpMessageScript.popUp ("Send your heroes on quests to earn money and majols! A quest costs health, and heroes heal with time.", 0);
			popUpMessageScript.messageText.fontSize = 36;
			firstTimeQuests = 0;
			PlayerPrefs.SetInt ("firstTimeQuests", firstTimeQuests);
		}
	}

	// called by the buttons of the two quests on the board
	public void acceptQuest (int whichQuest) {
		// Integer division; with a defense of 60 the cost is 1200 / 60 = 20 health, with 100 it is
		// 12.
		int healthCost = 1200 / heroes [selectedHero].defense;

		// Only one quest runs at a time for all three heroes together.
		if (questAccepted == 1) {
			popUpMessageScript.popUp ("Your hero is already on a quest!", 0);
		} else if (healthOf (selectedHero) < healthCost) {
			popUpMessageScript.popUp ("Your hero is too tired for a quest! Let him rest a while.", 0);
		} else {
			setHealth (selectedHero, healthOf (selectedHero) - healthCost);
			questAccepted = 1;
			whichProgressBarSaveInt = selectedHero;
			// Copies the chosen quest's terms at acceptance, so switching heroes later, which
			// rewrites the board's rates and times, does not change the running quest.
			questTime = whichQuest == 1 ? savedTime1 : savedTime2;
			savedMoneyReward = (whichQuest == 1 ? savedMoneyReward1 : savedMoneyReward2).ToString ();
			savedRewardRange = questRange.ToString ();
			savedPremiumReward = (whichQuest == 1 ? savedPremium1 : savedPremium2).ToString ();
			savedSuccessRate = (whichQuest == 1 ? savedSuccessRate1 : savedSuccessRate2).ToString ();
			savedm = clockSeconds ();
			// the hidden roll: the quest succeeds if it is under the success rate
			hiddenValue = Random.value;
			// Starts the hero's bar at zero; whichProgressBarSaveInt must already be set, since
			// setProgress writes the bar it names.
			setProgress (0f);
			saveQuests ();
		}
	}

	// pays a completed quest (or tells it failed) and puts the next two on the board
	void finishQuest () {
		// Success when the roll scaled to 0 to 100 is under the stored rate: a roll of 0.42
		// against a rate of 78 gives 42 < 78.
		if (hiddenValue * 100 < System.Convert.ToInt32 (savedSuccessRate)) {
			long moneyReward = System.Convert.ToInt64 (savedMoneyReward);
			int rewardRange = System.Convert.ToInt32 (savedRewardRange);
			int premiumReward = System.Convert.ToInt32 (savedPremiumReward);

			// The money is saved as a string and the majols as an int, each under the key the rest
			// of the game reads.
			startup.money += calculatePrice.checkUpgradePricePop (moneyReward, rewardRange);
			checkUnits.checkUnitChange (moneyText);
			moneyFunctions.checkMoneyRangeIncrease ();
			PlayerPrefs.SetString ("money", startup.money.ToString ());

			startup.majols += premiumReward;
			majolsText.text = startup.majols.ToString ();
			PlayerPrefs.SetInt ("majols", startup.majols);

			popUpMessageScript.popUp ("Quest completed! Your hero brought back " + checkUnits.checkMoneyRewardUnits (moneyReward, rewardRange) + (premiumReward > 0 ? " and " + premiumReward + " majols!" : "!"), 0);
		} else {
			popUpMessageScript.popUp ("The quest failed! Your hero came back empty-handed.", 0);
		}
		popUpMessageScript.messageText.fontSize = 36;

		// Clears the finished hero's bar before whichProgressBarSaveInt is reset, since
		// setProgress writes the bar that index names.
		setProgress (0f);
		questAccepted = 0;
		questCompleted = 0;
		whichProgressBarSaveInt = -1;
		// A roll of 1 gives 100, which no rate clamped to at most 95 beats.
		hiddenValue = 1f;
		savedMoneyReward = string.Empty;
		savedRewardRange = string.Empty;
		savedPremiumReward = string.Empty;
		savedSuccessRate = string.Empty;
		attentionMark.enabled = false;

		drawQuests ();
		PlayerPrefs.Save ();
	}

	// two different quests with the rewards of the current money range
	void drawQuests () {
		// The quests pay for the money range at the time they are drawn; acceptQuest keeps this
		// range for the payout.
		questRange = startup.moneyRange;
		Rewards rewards = questRewards ();

		int quest1 = Random.Range (0, questTitles.Length);
		// Random.Range with ints excludes the maximum, so the offset is 1 to 4 and the second
		// quest never equals the first: 3 with offset 4 gives 7 % 5 = 2.
		int quest2 = (quest1 + Random.Range (1, questTitles.Length)) % questTitles.Length;

		savedQuestTitle1 = questTitles [quest1];
		savedMoneyReward1 = rewards.moneyReward [quest1];
		savedMoneyReward1String = checkUnits.checkMoneyRewardUnits (savedMoneyReward1, rewards.moneyRewardRange [quest1]);
		savedPremium1 = rewards.premium [quest1];

		savedQuestTitle2 = questTitles [quest2];
		savedMoneyReward2 = rewards.moneyReward [quest2];
		savedMoneyReward2String = checkUnits.checkMoneyRewardUnits (savedMoneyReward2, rewards.moneyRewardRange [quest2]);
		savedPremium2 = rewards.premium [quest2];

		questsUnlocked = 1;
		rewriteQuestsTexts ();
	}

	Rewards questRewards () {
		long[] times = {60, 300, 900, 1800, 3600};
		// Range 1 has its own table; any other range uses the second one, passing questRange for
		// every quest. Both use the same times.
		if (questRange == 1) {
			return new Rewards (times, new long[] {50000, 1000000, 20000000, 300000000, 5000000000}, new int[] {1, 1, 1, 1, 1}, new int[] {0, 0, 1, 2, 5});
		}
		return new Rewards (times, new long[] {1000000000, 5000000000, 20000000000, 80000000000, 300000000000}, new int[] {questRange, questRange, questRange, questRange, questRange}, new int[] {0, 1, 2, 4, 8});
	}

	// success rate and time of the two quests for the selected hero
	public void rewriteQuestsTexts () {
		Hero hero = heroes [selectedHero];
		Rewards rewards = questRewards ();
		// The board is stored by title, so each title is looked up again to get the quest's index
		// and tier.
		int quest1 = System.Array.IndexOf (questTitles, savedQuestTitle1);
		int quest2 = System.Array.IndexOf (questTitles, savedQuestTitle2);

		// When a saved title is not in the list, as before the first draw, the texts and the saved
		// rates stay unchanged.
		if (quest1 >= 0 && quest2 >= 0) {
			// Tiers lose 15 points each from 90 before attack and luck scale them: attack 1.3 and
			// luck 1 on tier 2 give 1.3 × 60 = 78, kept within 5 to 95.
			savedSuccessRate1 = Mathf.Clamp (Mathf.RoundToInt (hero.attack * hero.luck * (90 - 15 * quest1)), 5, 95);
			savedSuccessRate2 = Mathf.Clamp (Mathf.RoundToInt (hero.attack * hero.luck * (90 - 15 * quest2)), 5, 95);
			// A faster hero takes less time: 300 s at speed 1.5 gives 200 s; the cast to int drops
			// the fraction.
			savedTime1 = (int)(rewards.time [quest1] / hero.speed);
			savedTime2 = (int)(rewards.time [quest2] / hero.speed);

			writeQuestTexts (0, savedQuestTitle1, savedSuccessRate1, savedTime1, savedMoneyReward1String, savedPremium1);
			writeQuestTexts (1, savedQuestTitle2, savedSuccessRate2, savedTime2, savedMoneyReward2String, savedPremium2);
			saveQuests ();
		}
	}

	void writeQuestTexts (int i, string title, int successRate, int time, string moneyReward, int premium) {
		questTitleTexts [i].text = title;
		successRateTexts [i].text = "SUCCESS RATE: " + successRate + "%";
		// Under a minute the time shows in seconds, otherwise in whole minutes: 45 gives "45 SEC",
		// 200 gives "3 MIN".
		timeTexts [i].text = "TIME: " + (time < 60 ? time + " SEC" : time / 60 + " MIN");
		rewardTexts [i].text = "REWARD: " + moneyReward + (premium > 0 ? " + " + premium + " MAJOLS" : "");
	}

	// the running quest advances by the time passed on the clock since it started
	public void resumeQuestsProgressWhenFocusTrue () {
		if (questAccepted == 1 && questCompleted == 0) {
			// Clock progress since acceptance: 150 s into a 300 s quest gives 0.5. Max keeps
			// whatever game time already added to the bar.
			setProgress (Mathf.Max (progressOf (whichProgressBarSaveInt), (float)(clockSeconds () - savedm) / questTime));
		}
	}

	// the heroes heal for the time passed on the clock since it was last counted
	public void addElapsedHealthProgress () {
		int now = clockSeconds ();
		// A clock that reads earlier than the saved time heals nothing.
		int elapsed = Mathf.Max (0, now - savedm1);
		for (int i = 0; i < 3; i++) {
			setHealth (i, healthOf (i) + elapsed / healthRegenTime);
		}
		// Each hero heals one point per full 60 s. Here 150 s heal 2 points, and savedm1 moves to
		// now − 30, so those 30 s count toward the next point.
		savedm1 = now - elapsed % healthRegenTime;
		PlayerPrefs.SetInt ("savedm1", savedm1);
	}

	float progressOf (int hero) {
		return hero == 0 ? progress1FillAmount : hero == 1 ? progress2FillAmount : progress3FillAmount;
	}

	void setProgress (float fillAmount) {
		// Progress is capped at 1, which is what completes the quest.
		fillAmount = Mathf.Min (fillAmount, 1f);
		if (whichProgressBarSaveInt == 0) {
			progress1FillAmount = fillAmount;
		} else if (whichProgressBarSaveInt == 1) {
			progress2FillAmount = fillAmount;
		} else {
			progress3FillAmount = fillAmount;
		}
		// Needs whichProgressBarSaveInt to be 0 to 2; at -1 this index is out of range.
		progressBars [whichProgressBarSaveInt].fillAmount = fillAmount;
		PlayerPrefs.SetFloat ("progress" + (whichProgressBarSaveInt + 1) + "FillAmount", fillAmount);

		// Completion is handled once: questCompleted guards it, and it is saved right away so it
		// survives a quit before the payout.
		if (fillAmount >= 1f && questCompleted == 0) {
			questCompleted = 1;
			PlayerPrefs.SetInt ("questCompleted", questCompleted);
			PlayerPrefs.Save ();
			// The payout happens only on the quests screen; elsewhere the home screen's mark shows
			// until the next visit there.
			if (goBackArrow.whichScreen == 4) {
				finishQuest ();
			} else {
				attentionMark.enabled = true;
			}
		}
	}

	int healthOf (int hero) {
		return hero == 0 ? hero1health : hero == 1 ? hero2health : hero3health;
	}

	void setHealth (int hero, int health) {
		// Health stays between 0 and the hero's cap, so regeneration stops at full and costs stop
		// at zero.
		health = Mathf.Clamp (health, 0, heroesMaxHealth [hero]);
		// The bar's fill is the share of the cap, e.g. 45 of 60 gives 0.75.
		float fillAmount = (float)health / heroesMaxHealth [hero];
		if (hero == 0) {
			hero1health = health;
			hero1healthFillAmount = fillAmount;
		} else if (hero == 1) {
			hero2health = health;
			hero2healthFillAmount = fillAmount;
		} else {
			hero3health = health;
			hero3healthFillAmount = fillAmount;
		}
		healthBars [hero].fillAmount = fillAmount;
		healthBarTexts [hero].text = health + "/" + heroesMaxHealth [hero] + " HP";
		PlayerPrefs.SetInt ("hero" + (hero + 1) + "health", health);
		PlayerPrefs.SetFloat ("hero" + (hero + 1) + "healthFillAmount", fillAmount);
	}

	// clock time in seconds since 2020, from the time server when it answers, as startup counts it
	int clockSeconds () {
		System.DateTime time = startup.GetUniversalTime ();
		// A time equal to DateTime.MinValue is taken as no answer, and the device clock is used
		// instead.
		if (time == System.DateTime.MinValue.ToUniversalTime ())
			time = System.DateTime.UtcNow;
		// Whole seconds from a fixed point, so differences between two calls give elapsed time
		// even across sessions.
		return (int)(time - new System.DateTime (2020, 1, 1)).TotalSeconds;
	}

	/// <summary>
	/// Writes the whole quest state and flushes it with Save.
	/// </summary>
	void saveQuests () {
		PlayerPrefs.SetInt ("questsUnlocked", questsUnlocked);
		PlayerPrefs.SetInt ("questRange", questRange);
		PlayerPrefs.SetInt ("questAccepted", questAccepted);
		PlayerPrefs.SetInt ("questCompleted", questCompleted);
		PlayerPrefs.SetInt ("savedm", savedm);
		PlayerPrefs.SetFloat ("hiddenValue", hiddenValue);
		PlayerPrefs.SetInt ("whichProgressBarSaveInt", whichProgressBarSaveInt);
		PlayerPrefs.SetString ("savedQuestTitle1", savedQuestTitle1);
		PlayerPrefs.SetInt ("savedSuccessRate1", savedSuccessRate1);
		PlayerPrefs.SetInt ("savedTime1", savedTime1);
		PlayerPrefs.SetString ("savedMoneyReward1", savedMoneyReward1.ToString ());
		PlayerPrefs.SetString ("savedMoneyReward1String", savedMoneyReward1String);
		PlayerPrefs.SetString ("savedPremium1", savedPremium1.ToString ());
		PlayerPrefs.SetString ("savedQuestTitle2", savedQuestTitle2);
		PlayerPrefs.SetInt ("savedSuccessRate2", savedSuccessRate2);
		PlayerPrefs.SetInt ("savedTime2", savedTime2);
		PlayerPrefs.SetString ("savedMoneyReward2", savedMoneyReward2.ToString ());
		PlayerPrefs.SetString ("savedMoneyReward2String", savedMoneyReward2String);
		PlayerPrefs.SetString ("savedPremium2", savedPremium2.ToString ());
		PlayerPrefs.SetString ("savedMoneyReward", savedMoneyReward);
		PlayerPrefs.SetString ("savedRewardRange", savedRewardRange);
		PlayerPrefs.SetString ("savedPremiumReward", savedPremiumReward);
		PlayerPrefs.SetString ("savedSuccessRate", savedSuccessRate);
		PlayerPrefs.SetInt ("questTime", questTime);
		PlayerPrefs.Save ();
	}
}
