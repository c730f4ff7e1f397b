/*
 * Tests the quests screen: showing two quests, accepting one, following its progress with the
 * clock, paying or failing it, hero health and healing, and unlocking and selecting heroes. The
 * quest outcome is forced by writing hiddenValue, directly or through PlayerPrefs. Elapsed time
 * comes from "wait" commands, or from PlayerPrefs timestamps moved back before a relaunch. The
 * component on homescreen/questsSign holds the quest state these tests read.
 */
using System;
using UnityEngine;
using Xunit;
using static Run;

public class QuestsTests {
	const string board = "Canvas/questsScreenText/";

	/// <summary>
	/// Seconds since 2020-01-01 UTC, the clock these tests write into savedm1 so a hero's healing
	/// time can be set exactly.
	/// </summary>
	static int clock () { return (int)(DateTime.UtcNow - new DateTime (2020, 1, 1)).TotalSeconds; }

	[Fact]
	public void anAcceptedQuestRunsWithTimeAndPaysWhenTheScreenIsOpenedAgain () {
		using (Run run = new Run ().returning ().start ()) {
			questsSignTap quests = get<questsSignTap> ("homescreen/questsSign");
			run.play ("tap homescreen/questsSign");
			Assert.StartsWith ("Send your heroes on quests", text ("Canvas/messageFrameText"));
			Assert.Equal (quests.savedQuestTitle1, text (board + "questTitle1"));
			Assert.NotEqual (quests.savedQuestTitle1, quests.savedQuestTitle2);
			Assert.Equal ("60/60 HP", text (board + "hero1HealthBarText"));
			// Picks the shorter of the two offered quests so the waits stay short.
			int which = quests.savedTime1 <= quests.savedTime2 ? 1 : 2;
			int time = which == 1 ? quests.savedTime1 : quests.savedTime2;
			long reward = which == 1 ? quests.savedMoneyReward1 : quests.savedMoneyReward2;
			int premium = which == 1 ? quests.savedPremium1 : quests.savedPremium2;
			run.play ("tap okBtn\nclick " + board + "acceptQuest" + which + " acceptQuest " + which);
			Assert.Equal (1, quests.questAccepted);
			// Accepting a quest takes 20 HP from the 60 of hero 1.
			Assert.Equal ("40/60 HP", text (board + "hero1HealthBarText"));
			// the hidden roll decides: under the success rate, the quest succeeds
			quests.hiddenValue = 0f;
			// Half the quest time gives about half the progress; the attention mark stays off
			// until the quest is done.
			run.play ("back\nwait " + time / 2);
			Assert.InRange (quests.progress1FillAmount, 0.45f, 0.55f);
			Assert.False (get<SpriteRenderer> ("homescreen/attentionMark").enabled);
			// The extra second covers integer halving: with 7 seconds the waits are 3 and then 4,
			// so their sum always reaches the quest time.
			run.play ("wait " + (time / 2 + 1));
			Assert.Equal (1, quests.questCompleted);
			Assert.True (get<SpriteRenderer> ("homescreen/attentionMark").enabled);
			run.play ("tap homescreen/questsSign");
			Assert.StartsWith ("Quest completed! Your hero brought back ", text ("Canvas/messageFrameText"));
			// The returning player starts with no money and no majols, so the totals equal the
			// reward exactly.
			Assert.Equal (reward, startup.money);
			Assert.Equal (premium, startup.majols);
			Assert.Equal (0, quests.questAccepted);
			Assert.Equal (0, quests.questCompleted);
			// Collecting the reward clears the accepted and completed flags and empties the
			// progress bar.
			Assert.Equal (0f, quests.progress1FillAmount);
			run.play ("tap okBtn\nback");
			Assert.False (get<SpriteRenderer> ("homescreen/attentionMark").enabled);
		}
	}

	[Fact]
	public void aRestartResumesTheQuestByTheClockAndAFailedOnePaysNothing () {
		using (Run run = new Run ().returning ().start ()) {
			// quit ends the game so the next start relaunches on the saved quest.
			run.play ("tap homescreen/questsSign\ntap okBtn\nclick " + board + "acceptQuest1 acceptQuest 1\nback\nquit");
			int time = PlayerPrefs.GetInt ("savedTime1");
			// Moving the saved clock back by half the quest time makes the relaunch see half the
			// quest already elapsed.
			PlayerPrefs.SetInt ("savedm", PlayerPrefs.GetInt ("savedm") - time / 2);
			// A roll of 0.99 makes the quest fail, as 0 made it succeed in the previous test.
			PlayerPrefs.SetFloat ("hiddenValue", 0.99f);
			run.start ();
			questsSignTap quests = get<questsSignTap> ("homescreen/questsSign");
			Assert.Equal (1, quests.questAccepted);
			Assert.InRange (quests.progress1FillAmount, 0.45f, 0.55f);
			run.play ("quit");
			// Moving the clock back by the whole quest time ends the quest while the game is
			// closed.
			PlayerPrefs.SetInt ("savedm", PlayerPrefs.GetInt ("savedm") - time);
			run.start ();
			Assert.True (get<SpriteRenderer> ("homescreen/attentionMark").enabled);
			run.play ("tap homescreen/questsSign");
			Assert.Equal ("The quest failed! Your hero came back empty-handed.", text ("Canvas/messageFrameText"));
			Assert.Equal (0, startup.money);
			Assert.Equal (0, PlayerPrefs.GetInt ("questAccepted"));
		}
	}

	[Fact]
	public void aQuestIsRefusedWhileAnotherRunsOrWhenTheHeroIsTooTired () {
		using (Run run = new Run ().returning ()) {
			// 19 is one below the 20 HP a quest takes; savedm1 at the current clock means no
			// healing is credited at start.
			PlayerPrefs.SetInt ("hero1health", 19);
			PlayerPrefs.SetInt ("savedm1", clock ());
			run.start ().play ("tap homescreen/questsSign\ntap okBtn\nclick " + board + "acceptQuest1 acceptQuest 1");
			Assert.Equal ("Your hero is too tired for a quest! Let him rest a while.", text ("Canvas/messageFrameText"));
			Assert.Equal (0, PlayerPrefs.GetInt ("questAccepted"));
		}
		using (Run run = new Run ().returning ().start ()) {
			// The second accept while the first quest runs must be refused and must leave the
			// health at 40.
			run.play ("tap homescreen/questsSign\ntap okBtn\nclick " + board + "acceptQuest1 acceptQuest 1\nclick " + board + "acceptQuest2 acceptQuest 2");
			Assert.Equal ("Your hero is already on a quest!", text ("Canvas/messageFrameText"));
			Assert.Equal ("40/60 HP", text (board + "hero1HealthBarText"));
		}
	}

	[Fact]
	public void heroesHealWithTheTimeAwayAndTheTimePlayed () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetInt ("hero1health", 30);
			PlayerPrefs.SetInt ("hero2health", 95);
			// 630 seconds away heals hero 1 by 10, from 30 to 40, which is one point per full
			// minute.
			PlayerPrefs.SetInt ("savedm1", clock () - 630);
			run.start ();
			questsSignTap quests = get<questsSignTap> ("homescreen/questsSign");
			Assert.Equal (40, quests.hero1health);
			// Hero 2 would reach 105 from 95 but stops at 100, and its bar is full.
			Assert.Equal (100, quests.hero2health);
			Assert.Equal (1f, quests.hero2healthFillAmount);
			// One more minute of play heals one more point.
			run.play ("wait 60");
			Assert.Equal (41, quests.hero1health);
			run.play ("tap homescreen/questsSign");
			Assert.Equal ("41/60 HP", text (board + "hero1HealthBarText"));
			// The bar fill is the health over the 60 maximum, compared to 3 decimals.
			Assert.Equal (41f / 60, get<UnityEngine.UI.Image> (board + "hero1HealthBar").fillAmount, 3);
		}
	}

	[Fact]
	public void heroesAreUnlockedForMoneyAndSelected () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetInt ("moneyRange", 2);
			// A money range of 2 with this amount is not enough for hero 3 at 150 Q$, but is
			// enough for hero 2.
			PlayerPrefs.SetString ("money", "200500000000");
			run.start ();
			questsSignTap quests = get<questsSignTap> ("homescreen/questsSign");
			run.play ("tap homescreen/questsSign\ntap okBtn\ntap questsHeroes/hero3");
			Assert.Equal ("Do you want to unlock Ezehyr for 150 Q$?", text ("Canvas/messageFrameText"));
			run.play ("tap yesBtn");
			Assert.Equal ("You don't have enough money!", text ("Canvas/messageFrameText"));
			// Kept to check that the first hero's success rate comes back when it is selected
			// again.
			int hero1rate = quests.savedSuccessRate1;
			run.play ("tap okBtn\ntap questsHeroes/hero2\ntap yesBtn");
			Assert.Equal (1, questsSignTap.selectedHero);
			Assert.Equal (1, hero2tap.hero2unlocked);
			// Unlocking hero 2 leaves 500000000 in stored money.
			Assert.InRange (startup.money, 500000000, 500000100);
			// below a thousand billions of its range, the leaderboard gets what is left
			Assert.Contains ("score 500 to YOUR_LEADERBOARD_ID_RANGE_2", run.play ("pause"));
			Assert.True (get<UnityEngine.UI.Image> (board + "hero2HealthBar").enabled);
			Assert.False (get<UnityEngine.UI.Image> (board + "hero1HealthBar").enabled);
			Assert.True (quests.savedSuccessRate1 >= hero1rate);
			// The selection light sits at x 0.11 under hero 2 and at -1.84 under hero 1.
			Assert.Equal (0.11f, get<Transform> ("questsScreen/heroSelectionLight").position.x);
			run.play ("tap questsHeroes/hero1");
			Assert.Equal (0, questsSignTap.selectedHero);
			Assert.Equal (hero1rate, quests.savedSuccessRate1);
			Assert.Equal (-1.84f, get<Transform> ("questsScreen/heroSelectionLight").position.x);
			run.play ("click Canvas/questsInfoBtns onInfoBtnTap 2");
			Assert.Equal (1, get<Animator> (board + "hero2info").GetInteger ("animState"));
			// The selected hero is saved and restored by a relaunch.
			run.restart ().play ("tap homescreen/questsSign\ntap questsHeroes/hero2");
			Assert.Equal (1, questsSignTap.selectedHero);
		}
	}
}
