/*
 * Switches from the production category selection to the swords screen. Start gathers the
 * selection screen and every object tagged productionCatSelectionTexts as things to hide, and
 * calls goBackArrow.updateCategoryTexts. A tap runs thingsToDoWhenClicked.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class swordsCatTap : MonoBehaviour {
	private GameObject[] GameObjectArray;
	public swordSign1Tap swordScript1;
	public swordSign2Tap swordScript2;
	public swordSign3Tap swordScript3;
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
		goBackArrow.updateCategoryTexts ();
	}
	void OnMouseDown(){
		thingsToDoWhenClicked ();
	}
	/// <summary>
	/// Public so the same switch can run without a tap. It logs the screen, sets whichScreen to 2,
	/// swaps the visible objects, shows the three sword earnings and starts each sign's
	/// callCheckBuyable by name every 0.01 seconds.
	/// </summary>
	public void thingsToDoWhenClicked(){
				GoogleAnalyticsV4 googleAnalytics = GameObject.Find ("GAv4").GetComponent<GoogleAnalyticsV4>();
				googleAnalytics.LogScreen ("Production Swords Screen");
				goBackArrow.whichScreen = 2;
				hideAndShowObjects.hideShow (GameObjectsToHide, GameObjectsToShow);
				
				checkUnits.productionUnitsCheck (startup.swordshop1earning, earningText1);
				checkUnits.productionUnitsCheck (startup.swordshop2earning, earningText2);
				checkUnits.productionUnitsCheck (startup.swordshop3earning, earningText3);
				
				swordScript1.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
				swordScript2.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
				swordScript3.InvokeRepeating ("callCheckBuyable", 0f, 0.01f);
		
	}

}
