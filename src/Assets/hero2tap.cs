/*
 * Handles taps on the second hero while no quest is accepted and it is not already selected. A
 * locked hero opens a yes/no pop-up and polls the shared button flags. Yes buys it when the price
 * fits in money and moneyRange is at least 2, then saves and selects it. An unlocked hero is
 * selected at once: slot 1, second health bar only, light move requested and quest texts
 * refreshed.
 */
using UnityEngine;
using UnityEngine.UI;

public class hero2tap : MonoBehaviour {
	private AudioSource buySnd;
	private popUpMessage popUpMessageScript;
	private Animator heroAnim;
	public Image hero1HealthBar;
	public Image hero2HealthBar;
	public Image hero3HealthBar;
	public Text hero1HealthBarText;
	public Text hero2HealthBarText;
	public Text hero3HealthBarText;
	public static int hero2unlocked;
	public questsSignTap questsSignTapScript;

	// Use this for initialization
	void Start () {
		// A missing key counts as locked (0).
		hero2unlocked = PlayerPrefs.HasKey("hero2unlocked") ? PlayerPrefs.GetInt("hero2unlocked") : 0;
		buySnd = GameObject.Find("buySnd").GetComponent<AudioSource>();
		popUpMessageScript = GameObject.Find("Canvas/messageFrameImg").GetComponent<popUpMessage>(); 
		heroAnim = GetComponent<Animator>();
		if (hero2unlocked == 1) {
			heroAnim.SetInteger("heroState", 1);
		}
	}
	void OnMouseDown () {
		if (questsSignTapScript.questAccepted == 0) {
			// Tapping the hero that is already selected does nothing.
			if (questsSignTap.selectedHero != 1) {
				//if he's not unlocked yet
				if (hero2unlocked == 0) {
					popUpMessageScript.popUp("Do you want to unlock Heleos for 200T$?", 1);
					// Polls checkYesBtnPress at the current frame interval until the yes or no
					// flag is seen.
					InvokeRepeating("checkYesBtnPress", 0, Time.deltaTime);
				} else {
					questsSignTap.selectedHero = 1;
					PlayerPrefs.SetInt("selectedHero", 1);
					hero1HealthBar.enabled = false;
					hero2HealthBar.enabled = true;
					hero3HealthBar.enabled = false;
					hero1HealthBarText.enabled = false;
					hero2HealthBarText.enabled = true;
					hero3HealthBarText.enabled = false;
					hero1tap.whereToMove = 1;
					hero1tap.heroSelectionLight.GetComponent<Animator>().SetInteger("lightState", 1);
					questsSignTapScript.rewriteQuestsTexts();
				}
			}
		}
	}
	
	void checkYesBtnPress() {
		if (yesBtnTap.yesBtnPressed == true) {
			// Consumes the shared flag so the next poll ignores this press.
			yesBtnTap.yesBtnPressed = false;
			long tempUpgradePrice = calculatePrice.checkUpgradePricePop(200000000000, 2);
			//if he's enough money
			if (startup.money >= tempUpgradePrice && startup.moneyRange >= 2) {
				if (startup.sfxOn == 1) {
					buySnd.GetComponent<AudioSource>().Play();
				}
				startup.money -= tempUpgradePrice;
				// Money is a long, so it is saved as a string.
				PlayerPrefs.SetString("money", startup.money.ToString());
				heroAnim.SetInteger("heroState", 1);
				questsSignTap.selectedHero = 1;
				PlayerPrefs.SetInt("selectedHero", 1);
				hero2unlocked = 1;
				PlayerPrefs.SetInt("hero2unlocked", 1);
				// Flushes money, selection and unlock keys together before the UI switches.
				PlayerPrefs.Save();
				//here onclick functionality
				hero1HealthBar.enabled = false;
				hero2HealthBar.enabled = true;
				hero3HealthBar.enabled = false;
				hero1HealthBarText.enabled = false;
				hero2HealthBarText.enabled = true;
				hero3HealthBarText.enabled = false;
				hero1tap.whereToMove = 1;
				hero1tap.heroSelectionLight.GetComponent<Animator>().SetInteger("lightState", 1);
				questsSignTapScript.rewriteQuestsTexts();
			} else {
				// Nothing is spent or saved when either check fails.
				popUpMessageScript.popUp("You don't have enough money!", 0);
			}
			// Ends polling after either outcome.
			CancelInvoke();
		} else if (noBtnTap.noBtnPressed == true) {
			noBtnTap.noBtnPressed = false;
			CancelInvoke();
		}
	}
}
