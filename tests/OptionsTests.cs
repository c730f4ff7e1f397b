/*
 * Tests of the options screen: the multiplier text and the sound and notification switches,
 * resetting data, importing save codes, promo codes, the link icons, and going back in time. Each
 * test seeds PlayerPrefs, drives the game with play commands and checks startup's static fields,
 * texts, saved prefs and printed output.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;
using static Run;

public class OptionsTests {
	/// <summary>
	/// Path prefix of the options screen's texts and input fields.
	/// </summary>
	const string fields = "Canvas/optionsScreenText/";

	[Fact]
	public void theOptionsScreenShowsTheMultiplierAndItsSwitchesTurnThingsOff () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetInt ("earningMultiplier", 4);
			run.start ().play ("tap homescreen/options");
			Assert.Equal ("CURRENT EARNING MULTIPLIER: x4", text (fields + "currentEarningMultiplierText"));
			Assert.True (get<SpriteRenderer> ("optionsScreen/musicSwitch").enabled);
			// Each switch tap turns one thing off: the music (saved as musicOn 0), the sound
			// effects, and the two notification tags.
			string printed = run.play ("tap optionsScreen/musicSwitch\ntap optionsScreen/sfxSwitch\ntap optionsScreen/questNotificationSwitch\ntap optionsScreen/fullHPnotificationSwitch");
			Assert.False (get<AudioSource> ("bgMusic").isPlaying);
			Assert.Equal (0, PlayerPrefs.GetInt ("musicOn", 1));
			Assert.Equal (0, startup.sfxOn);
			Assert.Contains ("OneSignal: tag questNotification = off", printed);
			Assert.Contains ("OneSignal: tag fullHPnotification = off", printed);
			run.play ("tap optionsScreen/musicSwitch");
			Assert.True (get<AudioSource> ("bgMusic").isPlaying);
			// After back the switches are no longer shown.
			run.play ("back");
			Assert.False (get<SpriteRenderer> ("optionsScreen/musicSwitch").enabled);
		}
	}

	[Fact]
	public void resetDeletesAllDataOnceConfirmed () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("money", "5000");
			PlayerPrefs.SetInt ("majols", 9);
			PlayerPrefs.SetInt ("swordshop1owned", 3);
			PlayerPrefs.SetInt ("firstTimeQuests", 0);
			// noBtn cancels the reset, so majols stay at 9.
			run.start ().play ("tap homescreen/options\ntap optionsScreen/resetDataBtn\ntap noBtn");
			Assert.Equal (9, startup.majols);
			run.play ("tap optionsScreen/resetDataBtn");
			Assert.Equal ("Are you sure you want to delete ALL data?", text ("Canvas/messageFrameText"));
			run.play ("tap yesBtn");
			Assert.Equal (0, startup.majols);
			Assert.Equal ("0", text ("Canvas/majolsText"));
			Assert.Equal (0, startup.swordshop1owned);
			// Both first-time flags go back to 1, so a restart opens the tutorial story.
			Assert.Equal (1, PlayerPrefs.GetInt ("firstTimePlay"));
			Assert.Equal (1, PlayerPrefs.GetInt ("firstTimeQuests"));
			run.restart ();
			Assert.StartsWith ("THIS IS THE STORY", text ("TutorialCanvas/tutorialText"));
		}
	}

	static string saveCode (string save) {
		// Encrypts a save string with AES in its default mode (CBC with PKCS7 padding) under the
		// test's fixed 16-byte key and IV, and returns Base64 so that it can be typed into the
		// field.
		using (Aes aes = Aes.Create ()) {
			aes.Key = Encoding.UTF8.GetBytes ("KEYPLACEHOLDER16");
			aes.IV = Encoding.UTF8.GetBytes ("IVPLACEHOLDER016");
			byte[] plain = Encoding.UTF8.GetBytes (save);
			return Convert.ToBase64String (aes.CreateEncryptor ().TransformFinalBlock (plain, 0, plain.Length));
		}
	}

	[Fact]
	public void aSaveCodeIsImportedAndAnInvalidOneRefused () {
		using (Run run = new Run ().returning ().start ()) {
			// This save gives money range 2 and 30 majols; 5000000000 in thousands shows as "5.00
			// T$".
			run.play ("tap homescreen/options\ntype " + fields + "saveInputField " + saveCode ("5000000000e2e30") + "\ntap optionsScreen/importSaveBtn");
			Assert.Equal ("Success!", text (fields + "saveInputField/Placeholder"));
			Assert.Equal (2, startup.moneyRange);
			Assert.Equal ("30", text ("Canvas/majolsText"));
			Assert.Equal ("5.00 T$", text ("Canvas/moneyText"));
			// Text that is not a code, and a code holding only a money value, are both refused;
			// majols stay at 30.
			run.play ("type " + fields + "saveInputField not-a-code\ntap optionsScreen/importSaveBtn");
			Assert.Equal ("Invalid save code", text (fields + "saveInputField/Placeholder"));
			run.play ("type " + fields + "saveInputField " + saveCode ("5000000000") + "\ntap optionsScreen/importSaveBtn");
			Assert.Equal ("Invalid save code", text (fields + "saveInputField/Placeholder"));
			Assert.Equal (30, startup.majols);
		}
	}

	[Fact]
	public void eachPromoCodePaysOnceAndAnUnknownOneIsRefused () {
		using (Run run = new Run ().returning ().start ()) {
			// The first code pays 10 majols and 25000000000 money.
			run.play ("tap homescreen/options\ntype " + fields + "codeInputField 7fy49u\ntap optionsScreen/okCodeBtn");
			Assert.Equal ("Success!", text (fields + "codeInputField/Placeholder"));
			Assert.Equal (10, startup.majols);
			Assert.Equal (25000000000, startup.money);
			// The same code in upper case is refused, so each code pays once, whatever its case.
			run.play ("type " + fields + "codeInputField 7FY49U\ntap optionsScreen/okCodeBtn");
			Assert.Equal ("Invalid code", text (fields + "codeInputField/Placeholder"));
			Assert.Equal (10, startup.majols);
			run.play ("type " + fields + "codeInputField 4GH98T\ntap optionsScreen/okCodeBtn");
			// A second code adds 2000000000.
			Assert.Equal (27000000000, startup.money);
			run.play ("type " + fields + "codeInputField NOCODE\ntap optionsScreen/okCodeBtn");
			Assert.Equal ("Invalid code", text (fields + "codeInputField/Placeholder"));
			// After a restart the used code is still refused in lower case, so used codes are kept
			// in the save.
			run.restart ().play ("tap homescreen/options\ntype " + fields + "codeInputField 4gh98t\ntap optionsScreen/okCodeBtn");
			Assert.Equal ("Invalid code", text (fields + "codeInputField/Placeholder"));
		}
	}

	[Fact]
	public void facebookRewardsItsFirstVisitAndTheOtherLinksOpenTheirAddresses () {
		using (Run run = new Run ().returning ().start ()) {
			// The wait lets the message appear; the first visit pays 200000, shown as 200.00 K$.
			string printed = run.play ("tap homescreen/options\ntap optionsScreen/fbIcon\nwait 1");
			Assert.Contains ("Application.OpenURL: https://www.facebook.com/examplegames", printed);
			Assert.Equal ("You received 200.00 K$!", text ("Canvas/messageFrameText"));
			Assert.Equal (200000, startup.money);
			// A second visit to the same link pays nothing.
			run.play ("tap okBtn\ntap optionsScreen/fbIcon\nwait 1");
			Assert.Equal (200000, startup.money);
			printed = run.play ("tap optionsScreen/twitterIcon\ntap optionsScreen/websiteLink\ntap optionsScreen/leaderboardsBtn");
			Assert.Contains ("Application.OpenURL: https://twitter.com/example_dev", printed);
			Assert.Contains ("Application.OpenURL: http://www.examplegames.example", printed);
			// The social platform refuses sign-in, so the leaderboards button only prints a
			// notice.
			Assert.Contains ("leaderboards need sign-in", printed);
		}
	}

	[Fact]
	public void backInTimeRestartsWithADoubledMultiplierOnceTheRequiredRangeIsReached () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetInt ("moneyRange", 2);
			PlayerPrefs.SetString ("money", "5000000000");
			PlayerPrefs.SetInt ("majols", 5);
			PlayerPrefs.SetInt ("swordshop1owned", 7);
			run.start ();
			// With money range 2 reached, the backInTime sign is shown.
			Assert.True (get<SpriteRenderer> ("homescreen/backInTime").enabled);
			run.play ("tap homescreen/backInTime");
			Assert.StartsWith ("Do you want to go back in time", text ("Canvas/messageFrameText"));
			// Confirming doubles the multiplier to 2 and raises the required range to 3. Money
			// starts again in range 1, where the range of 0 to 10 leaves room for income during
			// the frames; shops are emptied and majols are kept.
			run.play ("tap yesBtn");
			Assert.Equal (2, startup.earningMultiplier);
			Assert.Equal (3, startup.moneyRangeRequired);
			Assert.Equal (1, startup.moneyRange);
			Assert.InRange (startup.money, 0, 10);
			Assert.Equal (0, startup.swordshop1owned);
			Assert.Equal (20, startup.swordshop1fixedvalue);
			Assert.Equal (5, startup.majols);
			Assert.False (get<SpriteRenderer> ("homescreen/backInTime").enabled);
		}
		using (Run run = new Run ().returning ().start ()) {
			// A fresh game has not reached the range, so the sign stays hidden.
			Assert.False (get<SpriteRenderer> ("homescreen/backInTime").enabled);
		}
	}
}
