using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each tap swaps the category screen for the bow screen. Earnings and buyable polling are
/// refreshed on every tap.
/// </summary>
public class bowsCatTap : MonoBehaviour {

	// Bow catogory tile

	// game objects
	private GameObject[] GameObjectArray;
	public bowSign1Tap bowScript1;
	public bowSign2Tap bowScript2;
	public bowSign3Tap bowScript3;
	public Text earningText1;
	public Text earningText2;
	public Text earningText3;

	// list of game objects to hide
	private System.Collections.Generic.List<GameObject> GameObjectsToHide = new System.Collections.Generic.List<GameObject>();
	
	// list of game objects to show
	public System.Collections.Generic.List<GameObject> GameObjectsToShow = new System.Collections.Generic.List<GameObject>();

	// Use this for initialization
	void Start () {
		// GameObject.Find and FindGameObjectsWithTag return only active objects. The selection
		// screen and its texts must be active at Start, or they are never hidden.
		GameObjectsToHide.Add (GameObject.Find ("productionCatSelectionScreen"));
		GameObjectArray = GameObject.FindGameObjectsWithTag ("productionCatSelectionTexts");
		for (var i = 0; i < GameObjectArray.Length; i++) {
			GameObjectsToHide.Add (GameObjectArray[i]);
		}
	}

	// script responsible for Bow catagory
	void OnMouseDown () {

		// Needs an active object named "GAv4" with the component, or the tap throws here before
		// any screen change.
		GoogleAnalyticsV4 googleAnalytics = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
		googleAnalytics.LogScreen("Production Bow Screen");
		// hide and show objects
		goBackArrow.whichScreen = 2;
		hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow);

		// check which units (1000 etc) are up to
		checkUnits.productionUnitsCheck (startup.bowshop1earning, earningText1);
		checkUnits.productionUnitsCheck (startup.bowshop2earning, earningText2);
		checkUnits.productionUnitsCheck (startup.bowshop3earning, earningText3);

		// start polling comparisons for buyable status
		bowScript1.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
		bowScript2.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
		bowScript3.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
	}
}
