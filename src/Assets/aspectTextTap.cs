/*
 * Runs the wall-appearance tab of the upgrades screen. Tapping this label switches the three tab
 * animators so this tab is open, hides the other two scroll lists, shows this one and fills every
 * row from the saved PlayerPrefs data. A row button calls buyWall, which either buys a wall with
 * in-game money or selects an owned one; both paths then swap the wall sprite for the current
 * orientation and redraw the row labels. In landscape, a repeating check shows or hides a
 * down-arrow hint by scroll position until the tab is no longer open.
 */
using UnityEngine;
using UnityEngine.UI;

public class aspectTextTap : MonoBehaviour {
	/// <summary>
	/// Each price is always read together with the range entry at the same index; buyWall requires
	/// both money and moneyRange to cover them. Entry 12 has price and range 0 and is never sold
	/// through buyWall.
	/// </summary>
	public static long[] aspectUpgradePrices = {400000, 1 * 1000000, 5 * 1000000, 100 * 1000000, 1 * 1000000000, 100L * 1000000000, 1 * 1000000000, 1 * 1000000000, 400L * 1000000000, 1500L * 1000000, 200L * 1000000000, 1 * 1000000000, 0};
	public static int[] aspectUpgradePriceRanges = {1, 1, 1, 1, 1, 1, 1, 1, 1, 2, 2, 3, 0};
	/// <summary>
	/// 1 means owned, 0 not owned; static, so the values are shared across instances and kept in
	/// sync with PlayerPrefs keys "aspectUpgradeBought0".."aspectUpgradeBought12".
	/// </summary>
	public static int[] aspectUpgradeBought = new int[13];
	
	private GameObject buySnd;
	private startup startupScript;
	public upgradesTextTap upgradesTextScript;
	public shopTextTap shopTextScript;
	public Text[] aspectUpgradesBuyForTexts;
	public Text[] aspectUpgradesTapToBuyTexts;
	private SpriteRenderer wall;
	public GameObject GameObjectsToShow;
	private ScrollRect aspectScrollRect;
	private SpriteRenderer arrowDownSpriteRenderer; 
	
	/// <summary>
	/// Mirrors the animator's "aspectTextState": 1 means this tab is open; the other two scripts
	/// write 2 here when they take over.
	/// </summary>
	public int state;

	void Start () {
		buySnd = GameObject.Find("buySnd");
		wall = GameObject.Find("wall").GetComponent<SpriteRenderer>();
		startupScript = GameObject.Find("Main Camera").GetComponent<startup>();
	}

	/// <summary>
	/// Reads the state from the animator rather than the field, so changes made by the other tabs
	/// are honoured. From 0 or 2 it opens this tab, sets the upgrades tab to 1 and the shop tab to
	/// 2. From 1 it only closes (to 2, field 0) when the shop is 1 or the upgrades tab is 2. The
	/// screen is logged to analytics on every tap, whichever branch runs.
	/// </summary>
	void OnMouseDown() {
		state = GetComponent<Animator>().GetInteger("aspectTextState");
		if (state == 0 || state == 2) {
			GetComponent<Animator>().SetInteger("aspectTextState", 1);
			state = 1;
			upgradesTextScript.GetComponent<Animator>().SetInteger("upgradesTextState", 1);
			upgradesTextScript.state = 1;
			shopTextScript.GetComponent<Animator>().SetInteger("shopTextState", 2);
			shopTextScript.state = 2;
			hideUpgrades();
			hideShop();
			openAspect();

			if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
				// Polls at an interval equal to the current frame time; checkArrowDown cancels
				// itself once state leaves 1.
				InvokeRepeating("checkArrowDown", 0f, Time.deltaTime);
			}
		} else if (state == 1) {
			if (shopTextScript.GetComponent<Animator>().GetInteger("shopTextState") == 1 || upgradesTextScript.GetComponent<Animator>().GetInteger("upgradesTextState") == 2) {
				GetComponent<Animator>().SetInteger("aspectTextState", 2);
				state = 0;
			}
		}

		GoogleAnalyticsV4 GAv4 = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
		GAv4.LogScreen("Aspect Upgrades Screen");
	}

	void hideUpgrades() {
		// Find only returns active objects, so this is a no-op when that list is already hidden.
		if (GameObject.Find("Canvas/upgrades ScrollRect")) {
			GameObject.Find("Canvas/upgrades ScrollRect").SetActive(false);
		}
	}

	void hideShop() {
		if (GameObject.Find("Canvas/shop ScrollRect")) {
			GameObject.Find("Canvas/shop ScrollRect").SetActive(false);
		}
	}

	void openAspect() {
		GameObjectsToShow.SetActive(true);

		aspectScrollRect = GameObject.Find("Canvas/aspect ScrollRect").GetComponent<ScrollRect>();
		if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
			// The arrow renderer is only fetched in landscape, which is also the only case in
			// which checkArrowDown is scheduled.
			arrowDownSpriteRenderer = GameObject.Find("Canvas/aspect ScrollRect/aspectScrollPanel/arrowDown").GetComponent<SpriteRenderer>();
		}

		for (int i = 0; i < aspectUpgradePrices.Length; i++) {
			// A saved price string overrides the built-in array entry; Convert.ToInt64 throws if
			// the stored text is not a number.
			if (PlayerPrefs.HasKey("aspectUpgradePrice" + i)) {
				aspectUpgradePrices[i] = System.Convert.ToInt64(PlayerPrefs.GetString("aspectUpgradePrice" + i));
			}

			aspectUpgradeBought[i] = PlayerPrefs.HasKey("aspectUpgradeBought" + i.ToString()) ? PlayerPrefs.GetInt("aspectUpgradeBought" + i) : 0;

			// selectedWall is one more than the row index, so row 0 matches selectedWall 1; in the
			// same way, row 4 is shown as SELECTED when selectedWall is 5.
			if (aspectUpgradeBought[i] == 1 && startup.selectedWall == i + 1) {
				aspectUpgradesBuyForTexts[i].text = "";
				aspectUpgradesTapToBuyTexts[i].text = "SELECTED";
				aspectUpgradesTapToBuyTexts[i].color = Color.green;
				aspectUpgradesTapToBuyTexts[i].fontStyle = FontStyle.Bold;
			} else if (aspectUpgradeBought[i] == 1) {
				aspectUpgradesBuyForTexts[i].text = "";
				aspectUpgradesTapToBuyTexts[i].text = "TAP TO SELECT";
				aspectUpgradesTapToBuyTexts[i].color = Color.white;
				aspectUpgradesTapToBuyTexts[i].fontStyle = FontStyle.Normal;
			} else if (i != 12) {
				aspectUpgradesBuyForTexts[i].text = "BUY FOR: " + calculatePrice.checkUpgradePrice(aspectUpgradePrices[i], aspectUpgradePriceRanges[i]);
			}
		}
		
		// Row 12's label is only enabled when it is owned; if it is not, the label keeps whatever
		// state the scene gave it.
		if (PlayerPrefs.GetInt("aspectUpgradeBought12") == 1) {
			aspectUpgradesTapToBuyTexts[12].enabled = true;

			if (startup.selectedWall == 13) {
				aspectUpgradesBuyForTexts[12].text = "";
				aspectUpgradesTapToBuyTexts[12].text = "SELECTED";
				aspectUpgradesTapToBuyTexts[12].color = Color.green;
				aspectUpgradesTapToBuyTexts[12].fontStyle = FontStyle.Bold;
			}  else if (aspectUpgradeBought[12] == 1) {
				aspectUpgradesBuyForTexts[12].text = "";
				aspectUpgradesTapToBuyTexts[12].text = "TAP TO SELECT";
				aspectUpgradesTapToBuyTexts[12].color = Color.white;
				aspectUpgradesTapToBuyTexts[12].fontStyle = FontStyle.Normal;
			}
		}
	}

	/// <summary>
	/// i is the row index. An unowned row other than 12 is bought if affordable; an owned row is
	/// simply selected. An unowned row 12, or an unaffordable row, leaves everything unchanged.
	/// </summary>
	public void buyWall(int i) {
		if (aspectUpgradeBought[i] == 0 && i != 12) {
			long price = calculatePrice.checkUpgradePricePop(aspectUpgradePrices[i], aspectUpgradePriceRanges[i]);
			// Both the amount and its range must be covered; for example price 400000 with range 1
			// needs money at least 400000 and moneyRange at least 1.
			if (startup.money >= price && startup.moneyRange >= aspectUpgradePriceRanges[i]) {

				if (startup.sfxOn == 1) {
					buySnd.GetComponent<AudioSource>().Play();
				}

				startup.money -= price; //- transaction money
				// Runs after the subtraction, letting the range bookkeeping react to the new money
				// value.
				moneyFunctions.checkMoneyRangeDecrease(aspectUpgradePriceRanges[i]);

				startup.selectedWall = i + 1;
				aspectUpgradeBought[i] = 1;
				changeWall();

				// Only owned rows are redrawn; unowned rows keep their price text.
				for (int j = 0; j < aspectUpgradePrices.Length; j++) {
						if (aspectUpgradeBought[j] == 1 && startup.selectedWall == j + 1) {
							aspectUpgradesBuyForTexts[j].text = "";
							aspectUpgradesTapToBuyTexts[j].text = "SELECTED";
							aspectUpgradesTapToBuyTexts[j].color = Color.green;
							aspectUpgradesTapToBuyTexts[j].fontStyle = FontStyle.Bold;
						} else if (aspectUpgradeBought[j] == 1) {
							aspectUpgradesBuyForTexts[j].text = "";
							aspectUpgradesTapToBuyTexts[j].text = "TAP TO SELECT";
							aspectUpgradesTapToBuyTexts[j].color = Color.white;
							aspectUpgradesTapToBuyTexts[j].fontStyle = FontStyle.Normal;
						}
				}
				
				startup.rangesToAdd = 0;
				
				//save
				PlayerPrefs.SetInt("selectedWall", startup.selectedWall);
				PlayerPrefs.SetString("money", startup.money.ToString());
				PlayerPrefs.SetInt("moneyRange", startup.moneyRange);
				PlayerPrefs.SetInt("aspectUpgradeBought" + i, aspectUpgradeBought[i]);
				PlayerPrefs.Save();
			}
		} else if (aspectUpgradeBought[i] == 1) {
			startup.selectedWall = i + 1;
			changeWall();

			for (int j = 0; j < aspectUpgradePrices.Length; j++) {
					if (aspectUpgradeBought[j] == 1 && startup.selectedWall == j + 1) {
						aspectUpgradesBuyForTexts[j].text = "";
						aspectUpgradesTapToBuyTexts[j].text = "SELECTED";
						aspectUpgradesTapToBuyTexts[j].color = Color.green;
						aspectUpgradesTapToBuyTexts[j].fontStyle = FontStyle.Bold;
					} else if (aspectUpgradeBought[j] == 1) {
						aspectUpgradesBuyForTexts[j].text = "";
						aspectUpgradesTapToBuyTexts[j].text = "TAP TO SELECT";
						aspectUpgradesTapToBuyTexts[j].color = Color.white;
						aspectUpgradesTapToBuyTexts[j].fontStyle = FontStyle.Normal;
					}
			}

			PlayerPrefs.SetInt("selectedWall", startup.selectedWall);
		}
	}

	/// <summary>
	/// Sprite arrays are indexed by selectedWall directly, so they need at least selectedWall + 1
	/// entries; other orientations leave the sprite unchanged.
	/// </summary>
	void changeWall() {
		if (Screen.orientation == ScreenOrientation.Portrait) {
			wall.sprite = startupScript.portraitWallSprites[startup.selectedWall];
		} else if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
			wall.sprite = startupScript.landscapeWallSprites[startup.selectedWall];
		}
	}

	void checkArrowDown() {
		if (state == 1) {
			// Past halfway down (normalized position under 0.5, where 0 is the bottom) the hint is
			// hidden.
			if (aspectScrollRect.verticalNormalizedPosition < 0.5f) {
				arrowDownSpriteRenderer.enabled = false;
			} else {
				arrowDownSpriteRenderer.enabled = true;
			}
		} else {
			// CancelInvoke with no argument stops every pending Invoke on this behaviour, not just
			// this check.
			CancelInvoke();
		}
	}
}
