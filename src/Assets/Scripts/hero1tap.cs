/*
 * Handles a tap on the first hero while no quest is accepted. If another hero is selected, it
 * selects hero 0, saves that, shows only the first health bar and text, sends the shared selection
 * light toward slot 0 and refreshes the quest texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class hero1tap : MonoBehaviour {
	private Animator heroAnim;
	public static GameObject heroSelectionLight;
	public static int whereToMove;
	public Image hero1HealthBar;
	public Image hero2HealthBar;
	public Image hero3HealthBar;
	public Text hero1HealthBarText;
	public Text hero2HealthBarText;
	public Text hero3HealthBarText;
	public questsSignTap questsSignTapScript;

	/// <summary>
	/// heroSelectionLight stays null until this runs, and every hero tap script dereferences it
	/// when selecting.
	/// </summary>
	public static void findLight() {
		heroSelectionLight = GameObject.Find("questsScreen/heroSelectionLight");
	}

	// Use this for initialization
	void Start () {
		heroAnim = GetComponent<Animator>();
		// -1 means no move is pending; moveLight acts only on 0, 1 or 2.
		whereToMove = -1;
	}
	void OnMouseDown () {
		if (questsSignTapScript.questAccepted == 0) {
			if (questsSignTap.selectedHero != 0) {
				questsSignTap.selectedHero = 0;
				PlayerPrefs.SetInt("selectedHero", 0);
				hero1HealthBar.enabled = true;
				hero2HealthBar.enabled = false;
				hero3HealthBar.enabled = false;
				hero1HealthBarText.enabled = true;
				hero2HealthBarText.enabled = false;
				hero3HealthBarText.enabled = false;
				whereToMove = 0;
				heroSelectionLight.GetComponent<Animator>().SetInteger("lightState", 1);
				questsSignTapScript.rewriteQuestsTexts();
			}
		}
	}
}
