/*
 * Tests of income over time and on taps. Each test builds a Run, seeds PlayerPrefs before starting
 * it, drives it with play commands, and checks startup's static money fields, the texts on screen
 * and the saved prefs.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using static Run;

public class IncomeTests {
	[Fact]
	public void moneyGrowsTenTimesASecondWithTheEarning () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("earning", "10");
			// "wait 1" runs one second of frames; an earning of 10 a second gives exactly 10.
			run.start ().play ("wait 1");
			Assert.Equal (10, startup.money);
			Assert.Equal ("10 $", text ("Canvas/moneyText"));
			Assert.Equal ("10", PlayerPrefs.GetString ("money"));
		}
	}

	[Fact]
	public void aThousandBillionsMoveTheMoneyToTheNextRange () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("money", "999999999990");
			PlayerPrefs.SetString ("earning", "1000");
			// A tenth of a second at 1000 a second adds 100, which takes 999999999990 past a
			// thousand billion. The money then moves to range 2, which counts thousands, so
			// 1000000000090 becomes 1000000000.
			run.start ().play ("wait 0.1");
			Assert.Equal (2, startup.moneyRange);
			Assert.Equal (1000000000, startup.money);
			// The money text is only read after one more tenth of a second.
			run.play ("wait 0.1");
			Assert.Equal ("1.00 T$", text ("Canvas/moneyText"));
		}
	}

	[Fact]
	public void anEarningOfALowerRangeIsCutToTheMoneysRange () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetInt ("moneyRange", 2);
			// In range 2 money counts thousands, so this is a thousand billion dollars.
			PlayerPrefs.SetString ("money", "1000000000");
			PlayerPrefs.SetString ("earning", "1000000");
			run.start ().play ("wait 1");
			// a million dollars a second is a thousand thousands
			Assert.Equal (1000001000, startup.money);
		}
	}

	[Fact]
	public void pauseSavesAndReportsAndResumePaysTheTimeAway () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("earning", "10");
			run.start ();
			// play returns what the commands printed; pausing reports money and shops and sends
			// the range-1 leaderboard score.
			string paused = run.play ("pause");
			Assert.Contains ("Analytics: event Money / Action / Money: ", paused);
			Assert.Contains ("Analytics: event Shops / Action / Potionshops1 owned: 0", paused);
			Assert.Contains ("score 0 to YOUR_LEADERBOARD_ID_RANGE_1", paused);
			// lastTime is a DateTime in ToBinary form, written when the game pauses.
			long saved = Convert.ToInt64 (PlayerPrefs.GetString ("lastTime"));
			Assert.InRange (DateTime.UtcNow - DateTime.FromBinary (saved), TimeSpan.Zero, TimeSpan.FromMinutes (1));
			// Moving lastTime back 100 seconds makes resume pay 100 seconds at 10 a second, which
			// is 1000, with room left for the frames' own income.
			PlayerPrefs.SetString ("lastTime", DateTime.FromBinary (saved).AddSeconds (-100).ToBinary ().ToString ());
			long before = startup.money;
			run.play ("resume");
			Assert.InRange (startup.money - before, 1000, 1100);
			string quit = run.play ("quit");
			Assert.Contains ("YOUR_LEADERBOARD_ID_RANGE_1", quit);
		}
	}

	[Fact]
	public void aTimeServerThatNeverAnswersHoldsTheGameOnlyBriefly () {
		// Port 0 takes any free port; the listener accepts connections but never answers them.
		TcpListener silent = new TcpListener (IPAddress.Loopback, 0);
		silent.Start ();
		// The Game constructor reads GAME_WEB_PROXY, so the game's web requests go to the silent
		// listener.
		Environment.SetEnvironmentVariable ("GAME_WEB_PROXY", "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
		try {
			using (Run run = new Run ().returning ()) {
				Stopwatch watch = Stopwatch.StartNew ();
				run.start ().play ("pause");
				// Pause must end within 20 seconds and still save lastTime, even though the time
				// server never replies.
				Assert.InRange (watch.Elapsed, TimeSpan.Zero, TimeSpan.FromSeconds (20));
				Assert.True (PlayerPrefs.HasKey ("lastTime"));
			}
		} finally {
			// Restored in finally so that later runs use the default proxy even when an assertion
			// fails.
			Environment.SetEnvironmentVariable ("GAME_WEB_PROXY", null);
			silent.Stop ();
		}
	}

	[Fact]
	public void tappingTheBallAddsMoneyAndShowsIt () {
		using (Run run = new Run ().returning ().start ()) {
			run.play ("tap homescreen/crystal-ball");
			Assert.Equal (1, startup.money);
			Assert.Equal ("+ 1 $", text ("Canvas/earnOnClickText (0)"));
			// ifTap is back at 0 once the tap has been played.
			Assert.Equal (0, get<Animator> ("homescreen/crystal-ball").GetInteger ("ifTap"));
			// the fifth tap plays the fifth text too, and the next one starts again at the first
			run.play ("tap homescreen/crystal-ball\ntap homescreen/crystal-ball\ntap homescreen/crystal-ball\ntap homescreen/crystal-ball");
			Assert.Equal (1, get<Animator> ("Canvas/earnOnClickText (4)").GetInteger ("animState"));
			Assert.Equal (0, get<ballTap> ("homescreen/crystal-ball").earnOnClickActiveCount);
		}
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("earning", "400");
			run.start ().play ("tap homescreen/crystal-ball");
			Assert.Equal ("+ 100$", text ("Canvas/earnOnClickText (0)"));
			// a quarter of the earning, and two tenths of a second of income while the tap is played
			Assert.Equal (100 + 2 * 40, startup.money);
		}
	}
}
