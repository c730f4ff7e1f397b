/*
 * Tests that the back key and opened notifications move between screens, checked through
 * goBackArrow.whichScreen and through which objects are active.
 */
using UnityEngine;
using Xunit;
using static Run;

public class NavigationTests {
	/// <summary>
	/// Home means screen number 0 with the homescreen object active.
	/// </summary>
	static void home () {
		Assert.Equal (0, goBackArrow.whichScreen);
		Assert.NotNull (GameObject.Find ("homescreen"));
	}

	[Fact]
	public void theBackKeyLeavesEveryScreen () {
		using (Run run = new Run ().returning ().start ()) {
			run.play ("back");
			home ();
			// From a shop list, back returns to the category selection, screen 1, not to home.
			run.play ("tap homescreen/productionSign\ntap productionCatSelectionScreen/selectBows\nback");
			Assert.Equal (1, goBackArrow.whichScreen);
			Assert.Null (GameObject.Find ("bowsShopsScreen"));
			Assert.NotNull (GameObject.Find ("productionCatSelectionScreen"));
			run.play ("back");
			home ();
			Assert.Null (GameObject.Find ("productionCatSelectionScreen"));
			run.play ("tap homescreen/upgradesSign\ntap upgradesAndShopScreen/aspectText\nback");
			home ();
			Assert.Null (GameObject.Find ("Canvas/aspect ScrollRect"));
			// Leaving quests hides the heroes and turns off their colliders.
			run.play ("tap homescreen/questsSign\ntap okBtn\nback");
			home ();
			Assert.False (get<SpriteRenderer> ("questsHeroes/hero1").enabled);
			Assert.False (get<BoxCollider2D> ("questsHeroes/hero1").enabled);
			run.play ("tap homescreen/options\nback");
			home ();
			// Reset button off screen must not take taps.
			Assert.False (get<BoxCollider2D> ("optionsScreen/resetDataBtn").enabled);
		}
	}

	[Fact]
	public void openedNotificationsLeadWhereTheySay () {
		using (Run run = new Run ().returning ().start ()) {
			// notify hands its word to the game's handler as additional data; questCompleted opens
			// the quests screen, number 4.
			run.play ("notify questCompleted");
			Assert.Equal (4, goBackArrow.whichScreen);
			Assert.NotNull (GameObject.Find ("questsScreen"));
			run.play ("tap okBtn\nback\nnotify fullHP");
			Assert.NotNull (GameObject.Find ("questsScreen"));
			run.play ("back");
			string printed = run.play ("notify facebook\nnotify twitter\nnotify rate");
			Assert.Contains ("Application.OpenURL: https://www.facebook.com/examplegamestudio", printed);
			Assert.Contains ("Application.OpenURL: https://twitter.com/ExampleGameStudio", printed);
			Assert.Contains ("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.idlegame", printed);
			// getBack pays 5000000000 and 2 majols, shown as "5.00 B$".
			run.play ("notify getBack");
			Assert.Equal (5000000000, startup.money);
			Assert.Equal (2, startup.majols);
			Assert.Equal ("2", text ("Canvas/majolsText"));
			Assert.Equal ("5.00 B$", text ("Canvas/moneyText"));
		}
	}
}
