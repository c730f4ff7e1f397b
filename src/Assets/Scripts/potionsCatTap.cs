using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Potions counterpart of bowsCatTap. It hides the same objects and shows its own list.
/// </summary>
public class potionsCatTap : MonoBehaviour {

	// Potions catogory tile

	// game objects
	private GameObject[] GameObjectArray;
	public potionSign1Tap potionScript1;
	public potionSign2Tap potionScript2;
	public potionSign3Tap potionScript3;
	public Text earningText1;
	public Text earningText2;
	public Text earningText3;

	// list of game objects to hide
	private System.Collections.Generic.List<GameObject> GameObjectsToHide = new System.Collections.Generic.List<GameObject>();
	
	// list of game objects to show
	public System.Collections.Generic.List<GameObject> GameObjectsToShow = new System.Collections.Generic.List<GameObject>();

	// Use this for initialization
	void Start () {
		// The hide list is built once at Start from active objects only. Anything inactive then is
		// never hidden by this tile.
		GameObjectsToHide.Add (GameObject.Find ("productionCatSelectionScreen"));
		GameObjectArray = GameObject.FindGameObjectsWithTag ("productionCatSelectionTexts");
		for (var i = 0; i < GameObjectArray.Length; i++) {
			GameObjectsToHide.Add (GameObjectArray[i]);
		}
	}
	
	// script responsible for Potions catagory
	void OnMouseDown () {

		// Throws if no active "GAv4" object exists, so nothing below runs.
		GoogleAnalyticsV4 googleAnalytics = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
		googleAnalytics.LogScreen("Production Potions Screen");
		// hide and show objects
		goBackArrow.whichScreen = 2;
		hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow);

		// check which units (1000 etc) are up to
		checkUnits.productionUnitsCheck (startup.potionshop1earning, earningText1);
		checkUnits.productionUnitsCheck (startup.potionshop2earning, earningText2);
		checkUnits.productionUnitsCheck (startup.potionshop3earning, earningText3);

		// start polling comparisons for buyable status
		potionScript1.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
		potionScript2.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
		potionScript3.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);	
	}
}
