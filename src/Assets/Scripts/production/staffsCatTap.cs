/*
 * Opens the staffs production screen when its category button is tapped. A tap logs the screen
 * view, sets goBackArrow.whichScreen to 2, hides the category selection screen and its tagged
 * texts, and shows the assigned objects. It then fills the three staff earning texts and starts
 * each staff sign's affordability refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class staffsCatTap : MonoBehaviour {
	private GameObject[] GameObjectArray;
	public staffSign1Tap staffScript1;
	public staffSign2Tap staffScript2;
	public staffSign3Tap staffScript3;
	public Text earningText1;
	public Text earningText2;
	public Text earningText3;
	
	private List<GameObject> GameObjectsToHide = new List<GameObject>();
	public List<GameObject> GameObjectsToShow = new List<GameObject>();
	
	void Start () 
	{
		GameObjectsToHide.Add (GameObject.Find("productionCatSelectionScreen"));
		GameObjectArray = GameObject.FindGameObjectsWithTag("productionCatSelectionTexts");
		for (int i=0; i<GameObjectArray.Length; i++){
			GameObjectsToHide.Add(GameObjectArray[i]);
		}
	}
	void OnMouseDown(){
		GoogleAnalyticsV4 googleAnalytics = GameObject.Find ("GAv4").GetComponent<GoogleAnalyticsV4>();
		googleAnalytics.LogScreen ("Production Staffs Screen");
		goBackArrow.whichScreen = 2;
		hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow);
		
		checkUnits.productionUnitsCheck (startup.staffshop1earning, earningText1);
		checkUnits.productionUnitsCheck (startup.staffshop2earning, earningText2);
		checkUnits.productionUnitsCheck (startup.staffshop3earning, earningText3);
		
		// callCheckBuyable is started by name every 0.01 seconds, so the signs keep greying or
		// restoring as money changes while the screen is open.
		staffScript1.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
		staffScript2.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
		staffScript3.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
	}

}
