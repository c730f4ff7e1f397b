/*
 * Switches from the home screen to the options screen. A tap only fires the animator's optionsTap
 * trigger; goToOptionsScreen does the switch, enables the listed sprites and colliders, fills in
 * the earning multiplier and logs the screen.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class optionsTap : MonoBehaviour {
	private Text currentEarningMultiplierText;
	private List<GameObject> GameObjectsToHide = new List<GameObject>();
	public List<GameObject> GameObjectsToShow = new List<GameObject>();

	public List<SpriteRenderer> SpriteRenderersToEnable = new List<SpriteRenderer>();
	public List<BoxCollider2D> BoxCollidersToEnable = new List<BoxCollider2D>();

	// Use this for initialization
	void Start () {
		// Found once here; hidden on every switch.
		GameObjectsToHide.Add(GameObject.Find("homescreen"));
	}

	void OnMouseDown () {
		GetComponent<Animator>().SetTrigger("optionsTap");
	}

	void goToOptionsScreen () {
		goBackArrow.whichScreen = 5;
		hideAndShowObjects.hideShow(GameObjectsToHide, GameObjectsToShow);
		foreach (SpriteRenderer SpriteRendererToEnable in SpriteRenderersToEnable) {
			SpriteRendererToEnable.enabled = true;
		}
		foreach (BoxCollider2D BoxColliderToEnable in BoxCollidersToEnable) {
			BoxColliderToEnable.enabled = true;
		}
		// Looked up on each switch, because the text object is only active after hideShow shows
		// it.
		currentEarningMultiplierText = GameObject.Find("Canvas/optionsScreenText/currentEarningMultiplierText").GetComponent<Text>();
		currentEarningMultiplierText.text = "CURRENT EARNING MULTIPLIER: x" + startup.earningMultiplier.ToString();
		GoogleAnalyticsV4 googleAnalytics = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
		googleAnalytics.LogScreen("Options Screen");
	}

	/// <summary>
	/// Reverses the enabling done in goToOptionsScreen.
	/// </summary>
	public void disableSpritesAndColliders () {
		foreach (SpriteRenderer SpriteRendererToEnable in SpriteRenderersToEnable) {
			SpriteRendererToEnable.enabled = false;
		}
		foreach (BoxCollider2D BoxColliderToEnable in BoxCollidersToEnable) {
			BoxColliderToEnable.enabled = false;
		}
	}
}
