/*
 * Tests launching the game: the scenes loaded, the landscape scene, the introduction and tutorial
 * for a first-time player, the restore of a saved game with what it earned while away, and the
 * daily reward by the time since the last one. Each test writes PlayerPrefs before run.start and
 * then reads texts, static fields of startup and PlayerPrefs. One test also runs under the German
 * culture to check the money text.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;
using static Run;

public class StartTests {
	[Fact]
	public void launchShowsTheLoadingScreenThenStartsTheGameScene () {
		using (Run run = new Run ().returning ().start ()) {
			// The loading scene must be printed before the game scene.
			Assert.True (run.printed.IndexOf ("Scene: loadingScene") < run.printed.IndexOf ("Scene: defaultScene"));
			Assert.NotNull (GameObject.Find ("homescreen/crystal-ball"));
			Assert.Equal ("0$/s", text ("Canvas/earningText"));
			Assert.Equal ("0", text ("Canvas/majolsText"));
			// The production screen must not be open at start.
			Assert.Null (GameObject.Find ("productionCatSelectionScreen"));
		}
	}

	[Fact]
	public void inLandscapeTheLandscapeSceneStartsWithTheIntroductionAndDailyReward () {
		// Without returning this is a first-time player, so the introduction plays in landscape
		// too.
		using (Run run = new Run ().start (ScreenOrientation.LandscapeLeft)) {
			run.play ("wait 0.1");
			Assert.Contains ("Scene: landscapeScene", run.printed);
			Assert.StartsWith ("THIS IS THE STORY", text ("TutorialCanvas/tutorialText"));
			run.play ("wait 25");
			Assert.True (GameObject.Find ("Canvas/goldenMessageBox").activeSelf);
			// In landscape the ok button sits at y -1.94.
			Assert.Equal (-1.94f, GameObject.Find ("okBtn").transform.position.y);
		}
	}

	[Fact]
	public void aSavedGameIsRestoredAndPaysWhatWasEarnedWhileAway () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("money", "123456");
			PlayerPrefs.SetInt ("majols", 7);
			PlayerPrefs.SetString ("earning", "10");
			PlayerPrefs.SetString ("lastTime", DateTime.UtcNow.AddSeconds (-9000).ToBinary ().ToString ());
			run.start ();
			// 9000 seconds are 2 hours 30 minutes; at 10$/s they earn 90000, shown as 90.00 K$.
			Assert.Equal ("You were away for 2 hours 30 minutes and earned 90.00 K$", text ("Canvas/messageFrameText"));
			Assert.InRange (startup.money, 123456 + 90000, 123456 + 90100);
			// the app's first focus pays nothing more
			run.play ("resume");
			Assert.InRange (startup.money, 123456 + 90000, 123456 + 90100);
			Assert.Equal ("7", text ("Canvas/majolsText"));
			Assert.Equal ("10$/s", text ("Canvas/earningText"));
			run.play ("wait 0.1");
			// 123456 + 90000 = 213456, shown as 213.45 K$; the pattern also accepts the next few
			// hundredths earned at 10$/s.
			Assert.Matches ("^213\\.[4-5][0-9] K\\$$", text ("Canvas/moneyText"));
		}
		// where the decimal separator is a comma
		CultureInfo culture = CultureInfo.CurrentCulture;
		// Under de-DE, where the decimal separator is a comma, the message must still read 90.00
		// with a point.
		CultureInfo.CurrentCulture = new CultureInfo ("de-DE");
		try {
			using (Run run = new Run ().returning ()) {
				PlayerPrefs.SetString ("earning", "10");
				PlayerPrefs.SetString ("lastTime", DateTime.UtcNow.AddSeconds (-9000).ToBinary ().ToString ());
				run.start ();
				Assert.Equal ("You were away for 2 hours 30 minutes and earned 90.00 K$", text ("Canvas/messageFrameText"));
			}
		} finally {
			// The culture is restored even if an assertion fails, so later tests keep the usual
			// culture.
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void theDailyRewardOfTheNextDayPopsUpAndPays () {
		using (Run run = new Run ().returning ()) {
			// 25 hours is past a day, so the next day's reward, day 1, is paid.
			PlayerPrefs.SetString ("lastTimeYouGotDailyReward", DateTime.UtcNow.AddHours (-25).ToBinary ().ToString ());
			run.start ();
			startup startupScript = get<startup> ("Main Camera");
			Assert.Equal (40000000, startup.money);
			Assert.Equal (1, PlayerPrefs.GetInt ("dailyRewardDay"));
			Assert.True (GameObject.Find ("Canvas/goldenMessageBox").activeSelf);
			Assert.Equal ("40.00 M$", startupScript.dailyRewardText[1].text);
			// Day 1 gets the green tick; day 2 does not yet.
			Assert.Same (startupScript.greenTick, startupScript.dailyRewardSymbols[1].sprite);
			Assert.NotSame (startupScript.greenTick, startupScript.dailyRewardSymbols[2].sprite);
			run.play ("tap okBtn");
			Assert.False (GameObject.Find ("Canvas/goldenMessageBox"));
		}
	}

	[Fact]
	public void openingTheGameAgainWithinADayKeepsTheTimeOfTheLastReward () {
		using (Run run = new Run ().returning ()) {
			string rewarded = DateTime.UtcNow.AddHours (-20).ToBinary ().ToString ();
			PlayerPrefs.SetInt ("dailyRewardDay", 2);
			PlayerPrefs.SetString ("lastTimeYouGotDailyReward", rewarded);
			run.start ();
			// Within 20 hours nothing is paid and the saved day and time stay as they were.
			Assert.Equal (0, startup.money);
			Assert.Equal (2, PlayerPrefs.GetInt ("dailyRewardDay"));
			Assert.Equal (rewarded, PlayerPrefs.GetString ("lastTimeYouGotDailyReward"));
		}
	}

	[Fact]
	public void aMissedDayStartsTheDailyRewardsAgain () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetInt ("dailyRewardDay", 4);
			// Three days away resets the streak to day 0, which pays 20000.
			PlayerPrefs.SetString ("lastTimeYouGotDailyReward", DateTime.UtcNow.AddDays (-3).ToBinary ().ToString ());
			run.start ();
			Assert.Equal (0, PlayerPrefs.GetInt ("dailyRewardDay"));
			Assert.Equal (20000, startup.money);
		}
	}

	[Fact]
	public void aFirstTimePlayerGetsTheIntroductionAndTutorial () {
		using (Run run = new Run ().start ()) {
			Assert.StartsWith ("THIS IS THE STORY", text ("TutorialCanvas/tutorialText"));
			// During the introduction the production sign cannot be tapped.
			Assert.False (get<BoxCollider2D> ("homescreen/productionSign").enabled);
			// After 11 seconds the tutorial reaches the category screen; show prints the visible
			// texts.
			string shown = run.play ("wait 11\nshow");
			Assert.Contains ("HERE YOU SELECT THE SHOP CATEGORY", shown);
			Assert.Contains ("0 SWORD SHOPS", shown);
			run.play ("wait 14");
			Assert.False (get<UnityEngine.UI.Text> ("TutorialCanvas/tutorialText").enabled);
			Assert.True (get<BoxCollider2D> ("homescreen/questsSign").enabled);
			Assert.Equal (0, PlayerPrefs.GetInt ("firstTimePlay"));
			Assert.Equal (20000, startup.money);
			// Signing in to Play Games is refused in the tests, and the refusal is printed.
			Assert.Contains ("Social (Play Games): sign-in refused", run.printed);
		}
	}
}
