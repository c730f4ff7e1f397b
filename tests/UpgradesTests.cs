/*
 * Tests the upgrades screen and its two neighbouring tabs: profit multipliers bought with money or
 * majols, the clock upgrade, walls bought with money, and the shop's store prices. Tabs are opened
 * by tapping their texts; a purchase is made with a click command that names an object path, a
 * method and an argument. Several tests relaunch with restart to prove that a doubled or
 * multiplied earning was saved together with its range. Amounts in range 2 are stored in
 * thousands, as shown by 600000000000 doubled being saved as 1200000000 in range 2.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using static Run;

public class UpgradesTests {
	/// <summary>
	/// Path prefix of the upgrades list.
	/// </summary>
	const string upgrades = "Canvas/upgrades ScrollRect/upgradesScrollPanel/";
	/// <summary>
	/// Path prefix of the walls list, reached through the aspect tab.
	/// </summary>
	const string walls = "Canvas/aspect ScrollRect/aspectScrollPanel/";

	[Fact]
	public void profitTimesTwoDoublesTheBowShopsForMoney () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("money", "600000");
			PlayerPrefs.SetString ("earning", "100");
			PlayerPrefs.SetString ("bowEarning", "100");
			// bowshop1earning 100 is the value the upgrade must double.
			PlayerPrefs.SetString ("bowshop1earning", "100");
			PlayerPrefs.SetString ("swordshop1earning", "10");
			run.start ().play ("tap homescreen/upgradesSign");
			Assert.Equal ("BUY FOR: 100.00 K$", text (upgrades + "bowsProfitx2Price"));
			run.play ("click " + upgrades + "bowsProfitx2Btn buy");
			Assert.Equal (200, startup.bowEarning);
			Assert.Equal (200, startup.bowshop1earning);
			// The fixed value of the first bow shop doubles from 11 to 22.
			Assert.Equal (22, startup.bowshop1fixedvalue);
			Assert.Equal ("200$/s", text ("Canvas/earningText"));
			// After one purchase the bow upgrade costs 700 K$ instead of 100 K$.
			Assert.Equal ("BUY FOR: 700.00 K$", text (upgrades + "bowsProfitx2Price"));
			// 600000 − 100000 leaves 500000, with room for earnings during the run.
			Assert.InRange (startup.money, 500000, 500100);
			run.play ("click " + upgrades + "swordsProfitx2Btn buy");
			// The sword upgrade is priced separately and is still 100 K$.
			Assert.Equal (20, startup.swordshop1earning);
			Assert.Equal ("BUY FOR: 700.00 K$", text (upgrades + "swordsProfitx2Price"));
			// Staffs double 12 to 24 and potions 16 to 32; four purchases at 100 K$ leave about
			// 200 K$.
			run.play ("click " + upgrades + "staffsProfitx2Btn buy\nclick " + upgrades + "potionsProfitx2Btn buy");
			Assert.Equal (24, startup.staffshop1fixedvalue);
			Assert.Equal (32, startup.potionshop1fixedvalue);
			// 700.00 K$ is more than the money left
			run.play ("click " + upgrades + "potionsProfitx2Btn buy");
			// With too little money the second potion purchase changes nothing.
			Assert.Equal (32, startup.potionshop1fixedvalue);
		}
	}

	[Fact]
	public void aDoubledEarningPastAThousandBillionsIsSavedInItsNextRange () {
		string[] categories = { "sword", "bow", "staff", "potion" };
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("money", "600000");
			// Each category earning starts at 600000000000, so doubling passes a thousand
			// billions.
			foreach (string category in categories) PlayerPrefs.SetString (category + "Earning", "600000000000");
			run.start ().play ("tap homescreen/upgradesSign");
			foreach (string category in categories) run.play ("click " + upgrades + category + "sProfitx2Btn buy");
			run.restart ();
			// 1,200,000,000,000 is stored in thousands as 1200000000, with range 2.
			Assert.Equal (new long[] { 1200000000, 1200000000, 1200000000, 1200000000 }, new[] { startup.swordEarning, startup.bowEarning, startup.staffEarning, startup.potionEarning });
			Assert.Equal (new[] { 2, 2, 2, 2 }, new[] { startup.swordEarningRange, startup.bowEarningRange, startup.staffEarningRange, startup.potionEarningRange });
		}
	}

	[Fact]
	public void profitTimesFiveAndTwelveMoveACategoryEarningPastAThousandBillionsToItsNextRange () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetInt ("majols", 75);
			PlayerPrefs.SetString ("swordEarning", "300000000000");
			PlayerPrefs.SetString ("bowEarning", "100000000000");
			// These purchases go through the yes/no pop-up, so tap yesBtn confirms each one.
			run.start ().play ("tap homescreen/upgradesSign\nclick " + upgrades + "allProfitx5Btn buy\ntap yesBtn");
			// 300000000000 × 5 = 1.5 thousand billions, stored in thousands as 1500000000 with
			// range 2.
			Assert.Equal ("1500000000", PlayerPrefs.GetString ("swordEarning"));
			Assert.Equal (2, PlayerPrefs.GetInt ("swordEarningRange"));
			// The ×12 upgrade multiplies every category, whether its earning is already in range 2
			// or still in range 1.
			run.play ("click " + upgrades + "allProfitx12Btn buy\ntap yesBtn");
			// 1500000000 × 12 = 18000000000, and it stays in range 2.
			Assert.Equal ("18000000000", PlayerPrefs.GetString ("swordEarning"));
			// The bow earning is 500000000000 after ×5, still range 1; ×12 gives 6 thousand
			// billions, stored as 6000000000 in range 2.
			Assert.Equal ("6000000000", PlayerPrefs.GetString ("bowEarning"));
			Assert.Equal (2, PlayerPrefs.GetInt ("bowEarningRange"));
		}
	}

	[Fact]
	public void profitTimesFiveAndTwelveAreBoughtWithMajolsThroughTheYesNoPopUp () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetInt ("majols", 75);
			PlayerPrefs.SetString ("earning", "10");
			PlayerPrefs.SetString ("swordEarning", "10");
			PlayerPrefs.SetString ("swordshop1earning", "10");
			run.start ().play ("tap homescreen/upgradesSign\nclick " + upgrades + "allProfitx5Btn buy");
			Assert.Equal ("Do you want to buy it?", text ("Canvas/messageFrameText"));
			run.play ("tap yesBtn");
			// ×5 costs 25 majols, so 75 leaves 50; earning 10 becomes 50.
			Assert.Equal (50, startup.majols);
			Assert.Equal (50, startup.earning);
			Assert.Equal (50, startup.swordshop1fixedvalue);
			run.restart ().play ("tap homescreen/upgradesSign");
			// An earning of 50 stays in range 1 after the relaunch.
			Assert.Equal (1, startup.swordEarningRange);
			Assert.Equal (50, startup.swordEarning);
			// exactly the price in majols is enough
			run.play ("click " + upgrades + "allProfitx12Btn buy");
			Assert.Equal ("Do you want to buy it?", text ("Canvas/messageFrameText"));
			run.play ("tap yesBtn");
			// ×12 costs 50 majols, exactly what is left, and 50 × 12 gives 600.
			Assert.Equal (0, startup.majols);
			Assert.Equal (600, startup.earning);
			Assert.Equal ("0", text ("Canvas/majolsText"));
			run.restart ();
			Assert.Equal (1, startup.swordEarningRange);
			Assert.Equal (600, startup.swordEarning);
			// The first sword shop's fixed value went from 10 through 50 to 600.
			Assert.Equal (600, startup.swordshop1fixedvalue);
		}
	}

	[Fact]
	public void theClockPaysADayOfEarningForMajols () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetInt ("majols", 10);
			PlayerPrefs.SetString ("earning", "10");
			// Declining with noBtn must leave the 10 majols untouched.
			run.start ().play ("tap homescreen/upgradesSign\nclick " + upgrades + "clockUpBtn buy\ntap noBtn");
			Assert.Equal (10, startup.majols);
			run.play ("click " + upgrades + "clockUpBtn buy\ntap yesBtn");
			Assert.Equal (0, startup.majols);
			// The clock costs 10 majols and pays a day of earning: 10$/s × 86400 s = 864000.
			Assert.InRange (startup.money, 864000, 864100);
		}
	}

	[Fact]
	public void tooFewMajolsAndYesOpensTheShopTab () {
		using (Run run = new Run ().returning ().start ()) {
			run.play ("tap homescreen/upgradesSign\nclick " + upgrades + "allProfitx12Btn buy");
			// With no majols the ×12 button offers to buy more instead.
			Assert.Equal ("You need more majols! Want to buy some?", text ("Canvas/messageFrameText"));
			run.play ("tap yesBtn");
			Assert.NotNull (GameObject.Find ("Canvas/shop ScrollRect"));
			Assert.Null (GameObject.Find ("Canvas/upgrades ScrollRect"));
			// Nothing was bought, so the multiplier stays 1.
			Assert.Equal (1, startup.earningMultiplier);
		}
	}

	[Fact]
	public void theUpgradesWallsAndShopTabsShowOneAtATime () {
		using (Run run = new Run ().returning ().start ()) {
			run.play ("tap homescreen/upgradesSign\ntap upgradesAndShopScreen/aspectText");
			Assert.NotNull (GameObject.Find ("Canvas/aspect ScrollRect"));
			Assert.Null (GameObject.Find ("Canvas/upgrades ScrollRect"));
			run.play ("tap upgradesAndShopScreen/shopText");
			Assert.NotNull (GameObject.Find ("Canvas/shop ScrollRect"));
			Assert.Null (GameObject.Find ("Canvas/aspect ScrollRect"));
			run.play ("tap upgradesAndShopScreen/upgradesText");
			Assert.NotNull (GameObject.Find ("Canvas/upgrades ScrollRect"));
			Assert.Null (GameObject.Find ("Canvas/shop ScrollRect"));
			// After the three tabs are switched, the upgrades text state and both animator states
			// read 2.
			Assert.Equal (2, get<upgradesTextTap> ("upgradesAndShopScreen/upgradesText").state);
			Assert.Equal (2, get<Animator> ("upgradesAndShopScreen/shopText").GetInteger ("shopTextState"));
			Assert.Equal (2, get<Animator> ("upgradesAndShopScreen/aspectText").GetInteger ("aspectTextState"));
		}
	}

	[Fact]
	public void wallsAreBoughtWithMoneyAndBoughtOnesSelected () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("money", "2000000");
			run.start ().play ("tap homescreen/upgradesSign\ntap upgradesAndShopScreen/aspectText");
			// The first wall costs 400 K$.
			Assert.Equal ("BUY FOR: 400.00 K$", text (walls + "wall (0)/buyFor"));
			run.play ("click " + walls + "wall (0) buyWall 0\nclick " + walls + "wall (1) buyWall 1\nclick " + walls + "wall (2) buyWall 2");
			startup startupScript = get<startup> ("Main Camera");
			// Wall (1) is selected and shows portraitWallSprites[2]: wall n shows sprite n + 1.
			Assert.Same (startupScript.portraitWallSprites[2], get<SpriteRenderer> ("wall").sprite);
			Assert.Equal ("TAP TO SELECT", text (walls + "wall (0)/tapToBuy"));
			Assert.Equal ("SELECTED", text (walls + "wall (1)/tapToBuy"));
			// Wall (2) stays unbought: 2000000 − 400000 for wall (0) leaves 1600000, and wall (1)
			// brings it down to 600000, too little for wall (2).
			Assert.Equal ("TAP TO BUY", text (walls + "wall (2)/tapToBuy"));
			Assert.InRange (startup.money, 600000, 600100);
			// Tapping a wall already bought selects it and costs nothing.
			run.play ("click " + walls + "wall (0) buyWall 0");
			Assert.Equal ("SELECTED", text (walls + "wall (0)/tapToBuy"));
			Assert.InRange (startup.money, 600000, 600100);
			run.restart ();
			// The selection of wall (0) is saved, so sprite 1 shows after a relaunch.
			Assert.Same (get<startup> ("Main Camera").portraitWallSprites[1], get<SpriteRenderer> ("wall").sprite);
		}
	}

	[Fact]
	public void spendingBelowAThousandBillionsMovesTheMoneyBackARange () {
		using (Run run = new Run ().returning ()) {
			// In range 2 the stored 2000000000 stands for 2 T$.
			PlayerPrefs.SetInt ("moneyRange", 2);
			PlayerPrefs.SetString ("money", "2000000000");
			run.start ().play ("tap homescreen/upgradesSign\ntap upgradesAndShopScreen/aspectText");
			Assert.Equal ("BUY FOR: 1.50 T$", text (walls + "wall (9)/buyFor"));
			run.play ("click " + walls + "wall (9) buyWall 9");
			Assert.Equal (1, startup.moneyRange);
			// 2 T$ − 1.50 T$ leaves 500 B$, below a thousand billions, so it moves back to range 1
			// and is stored in full as 500000000000.
			Assert.Equal (500000000000, startup.money);
			run.play ("wait 0.1");
			Assert.Equal ("500.00 B$", text ("Canvas/moneyText"));
		}
	}

	[Fact]
	public void theShopShowsTheStorePricesWhichAreBlankWithoutAStore () {
		using (Run run = new Run ().returning ().start ()) {
			// With no store products, a store failure is printed.
			Assert.Contains ("Store not available: NoProductsAvailable", run.printed);
			run.play ("tap homescreen/upgradesSign\ntap upgradesAndShopScreen/shopText");
			// Without a store the pack prices stay empty.
			Assert.Equal ("", text ("Canvas/shop ScrollRect/majolsPack (0)/price (0)"));
		}
		// Offers only the second pack; its price shows on majolsPack (1) while pack (0) stays
		// blank.
		UnityPurchasing.offer ("majols_pack_2", "0,99 €");
		try {
			using (Run run = new Run ().returning ().start ()) {
				run.play ("tap homescreen/upgradesSign\ntap upgradesAndShopScreen/shopText");
				Assert.Equal ("0,99 €", text ("Canvas/shop ScrollRect/majolsPack (1)/price (1)"));
				Assert.Equal ("", text ("Canvas/shop ScrollRect/majolsPack (0)/price (0)"));
			}
		} finally {
			// The offer is cleared so later tests again run without a store.
			UnityPurchasing.offer ("majols_pack_2", null);
		}
	}
}
