/*
 * Drives the production screens through Run's typed commands and checks shop purchases against
 * scene texts, the static fields of startup and the saved PlayerPrefs. Each test seeds PlayerPrefs
 * before run.start, which saves them so the launched game reads them; restart quits and relaunches
 * on the same file to prove what was saved. The tests cover prices and earnings of single and
 * multiplied purchases, the earning range kept once a category passes a thousand billions,
 * darkened signs for shops the player cannot afford, and the achievement at a hundred shops.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Run;

public class ProductionTests {
	/// <summary>
	/// Path prefix shared by every text of the sword shops screen.
	/// </summary>
	const string swordsTexts = "Canvas/productionScreen/swordsShopsTexts/";

	[Fact]
	public void buyingAShopTakesItsPriceAndAddsItsEarning () {
		using (Run run = new Run ().returning ()) {
			// A million is set so the first copper shop, priced 462, is affordable.
			PlayerPrefs.SetString ("money", "1000000");
			run.start ();
			run.play ("tap homescreen/productionSign");
			Assert.Equal ("0 SWORD SHOPS", text ("Canvas/productionScreen/productionCatSelectionTexts/totalSwordsShopsText"));
			run.play ("tap productionCatSelectionScreen/selectSwords");
			// The copper shop is one of the three sword shops: wooden, copper, steel.
			Assert.Equal ("BUY 1 SHOP FOR 462 $", text (swordsTexts + "copperSwordsBuyFor"));
			run.play ("tap swordsShopsScreen/copperSwordsSign");
			Assert.Equal ("YOU OWN: 1", text (swordsTexts + "copperSwordsYouOwn"));
			Assert.Equal ("24$/sec", text (swordsTexts + "copperSwordsEarning"));
			Assert.Equal ("24$/s", text ("Canvas/earningText"));
			// After one purchase the copper price rises from 462 to 509.
			Assert.Equal ("BUY 1 SHOP FOR 509 $", text (swordsTexts + "copperSwordsBuyFor"));
			// The upper bound 10 above leaves room for the 24$/s the new shop earns while the
			// commands run.
			Assert.InRange (startup.money, 1000000 - 462, 1000000 - 462 + 10);
			run.play ("back");
			Assert.Equal ("1 SWORD SHOPS", text ("Canvas/productionScreen/productionCatSelectionTexts/totalSwordsShopsText"));
			Assert.Equal ("EARNING 24$/s", text ("Canvas/productionScreen/productionCatSelectionTexts/totalSwordsShopsEarningText"));
			run.play ("back");
			Assert.NotNull (GameObject.Find ("homescreen"));
			// A relaunch on the same PlayerPrefs file must read back the owned count and the
			// category earning.
			run.restart ();
			Assert.Equal (1, startup.swordshop2owned);
			Assert.Equal (24, startup.swordEarning);
		}
	}

	[Fact]
	public void aCategoryEarningPastAThousandBillionsKeepsItsRangeAfterARestart () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("money", "1000000");
			// The saved sword earning sits 10 below a thousand billions; the wooden shop adds 10,
			// so the total reaches 1,000,000,000,000, shown as 1.00 T$.
			PlayerPrefs.SetString ("swordEarning", "999999999990");
			run.start ().play ("tap homescreen/productionSign\ntap productionCatSelectionScreen/selectSwords\ntap swordsShopsScreen/woodenSwordsSign\nback");
			Assert.Equal ("EARNING 1.00 T$/s", text ("Canvas/productionScreen/productionCatSelectionTexts/totalSwordsShopsEarningText"));
			// The text must still read 1.00 T$ after a relaunch, so the range that goes with the
			// value has been saved as well.
			run.restart ().play ("tap homescreen/productionSign");
			Assert.Equal ("EARNING 1.00 T$/s", text ("Canvas/productionScreen/productionCatSelectionTexts/totalSwordsShopsEarningText"));
		}
	}

	[Fact]
	public void buyingSeveralShopsAtOnceCostsWhatBuyingThemOneByOneRaisesThePriceTo () {
		// The price is computed without a scene, so this test needs no Run.
		long once = calculatePrice.calculate (1000, 1, 1);
		// Buying two from a base of 1000 must equal raising the price once and then once more.
		Assert.Equal (calculatePrice.calculate (once, 1, 1), calculatePrice.calculate (1000, 2, 1));
		// calculateAndCheck returns the price as text ending in " $". With three shops it must
		// match three single raises in a row.
		Assert.Equal (calculatePrice.calculate (calculatePrice.calculate (once, 1, 1), 1, 1) + " $", calculatePrice.calculateAndCheck (1000, 3, 1, null));
	}

	[Fact]
	public void everyShopOfTheFourCategoriesBuysAndIsSavedUnderTheNamesStartupReads () {
		// Each row holds the category as shown on screen, the prefix of its PlayerPrefs keys, and
		// its three shop names in order.
		string[][] shops = {
			new[] { "Swords", "sword", "woodenSwords", "copperSwords", "steelSwords" },
			new[] { "Bows", "bow", "woodenBows", "copperBows", "steelBows" },
			new[] { "Staffs", "staff", "woodenStaffs", "copperStaffs", "steelStaffs" },
			new[] { "Potions", "potion", "smallHPpotions", "mediumHPpotions", "largeHPpotions" } };
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("money", "100000000");
			run.start ().play ("tap homescreen/productionSign");
			foreach (string[] shop in shops) {
				run.play ("tap productionCatSelectionScreen/select" + shop[0]);
				for (int i = 1; i <= 3; i++) {
					// i runs 1 to 3: shop[i + 1] names the sign to tap, while the keys use i as
					// the shop number, so "sword", 2 reads swordshop2owned.
					run.play ("tap " + shop[0].ToLower () + "ShopsScreen/" + shop[i + 1] + "Sign");
					Assert.Equal ("YOU OWN: 1", text ("Canvas/productionScreen/" + shop[0].ToLower () + "ShopsTexts/" + shop[i + 1] + "YouOwn"));
					Assert.Equal (1, PlayerPrefs.GetInt (shop[1] + "shop" + i + "owned"));
					Assert.Equal (1, PlayerPrefs.GetInt (shop[1] + "shop" + i + "EarningRange"));
					// The range is saved under EarningRange with a capital E; the lowercase key
					// must not be written.
					Assert.False (PlayerPrefs.HasKey (shop[1] + "shop" + i + "earningRange"));
				}
				run.play ("back");
				// Only the sword category shows as singular, "3 SWORD SHOPS"; the other three keep
				// their plural, such as "3 BOWS SHOPS".
				Assert.Equal ("3 " + shop[0].ToUpper ().Replace ("SWORDS", "SWORD") + " SHOPS", text ("Canvas/productionScreen/productionCatSelectionTexts/total" + shop[0] + "ShopsText"));
			}
			// The twelve first-shop earnings in row order are 10, 24 and 46 for swords, 11, 26 and
			// 50 for bows, 12, 28 and 54 for staffs, and 16, 31 and 60 for potions.
			Assert.Equal (10 + 24 + 46 + 11 + 26 + 50 + 12 + 28 + 54 + 16 + 31 + 60, startup.earning);
		}
	}

	[Fact]
	public void shopsThePlayerCannotAffordAreDarkened () {
		using (Run run = new Run ().returning ()) {
			// With 500 the wooden and copper (462) shops are affordable and the steel shop is not.
			PlayerPrefs.SetString ("money", "500");
			run.start ().play ("tap homescreen/productionSign\ntap productionCatSelectionScreen/selectSwords");
			float[] alphas = new[] { "blackSign", "blackSign (1)", "blackSign (2)" }.Select (n => get<SpriteRenderer> ("blackSigns/" + n).color.a).ToArray ();
			// The first two dark overlays stay clear; the steel one is darkened to alpha 0.4.
			Assert.Equal (new[] { 0f, 0f, 0.4f }, alphas);
			Assert.Equal (Color.white, get<UnityEngine.UI.Text> (swordsTexts + "copperSwordsBuyFor").color);
			Assert.NotEqual (Color.white, get<UnityEngine.UI.Text> (swordsTexts + "steelSwordsBuyFor").color);
			run.play ("tap swordsShopsScreen/steelSwordsSign");
			// Tapping an unaffordable shop buys nothing.
			Assert.Equal (0, startup.swordshop3owned);
			run.play ("back");
			// After leaving the screen the steel overlay reads alpha 0 again.
			Assert.Equal (0f, get<SpriteRenderer> ("blackSigns/blackSign (2)").color.a);
		}
	}

	[Fact]
	public void theHundredthShopUnlocksItsAchievement () {
		using (Run run = new Run ().returning ()) {
			PlayerPrefs.SetString ("money", "900000000");
			// At 99 owned, one more purchase makes exactly 100.
			PlayerPrefs.SetInt ("swordshop3owned", 99);
			run.start ();
			string printed = run.play ("tap homescreen/productionSign\ntap productionCatSelectionScreen/selectSwords\ntap swordsShopsScreen/steelSwordsSign");
			Assert.Contains ("achievement YOUR_ACHIEVEMENT_ID_STEEL_SWORDSHOPS 100", printed);
			// Index 8 of achievementSprite is the picture shown for the steel sword shops.
			Assert.Same (get<startup> ("Main Camera").achievementSprite[8], get<SpriteRenderer> ("achievementImg").sprite);
			run.play ("wait 2");
			// Two seconds later the achievement animation is back to state 0.
			Assert.Equal (0, get<Animator> ("achievementImg").GetInteger ("animState"));
			// ten shops at once that pass the hundredth unlock it too
			PlayerPrefs.SetInt ("swordshop1owned", 95);
			run.restart ().play ("tap homescreen/productionSign\ntap productionCatSelectionScreen/selectSwords");
			// The multiplier is set on the static field directly, after the relaunch, rather than
			// through a button.
			startup.buyMultiplier = 10;
			printed = run.play ("tap swordsShopsScreen/woodenSwordsSign");
			// Ten bought from 95 gives 105, so the achievement must fire when the count passes
			// 100, not only when it equals 100.
			Assert.Equal (105, startup.swordshop1owned);
			Assert.Contains ("achievement YOUR_ACHIEVEMENT_ID_WOODEN_SWORDSHOPS 100", printed);
		}
	}
}
