/*
 * Handles taps on the third hero, which starts locked unless saved as unlocked. A locked tap opens
 * a yes/no pop-up and polls the shared yes and no flags until one is set. Yes buys the hero when
 * the price and money range checks pass, then saves and selects it through the same steps an
 * unlocked tap takes. Selecting uses slot 2 and the third health bar, and runs even if this hero
 * is already selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class hero3tap : MonoBehaviour {
	private AudioSource buySnd;
	private popUpMessage popUpMessageScript;
	private Animator heroAnim;
	public Image hero1HealthBar;
	public Image hero2HealthBar;
	public Image hero3HealthBar;
	public Text hero1HealthBarText;
	public Text hero2HealthBarText;
	public Text hero3HealthBarText;
	public static int hero3unlocked;
	public questsSignTap questsSignTapScript;

	// Use this for initialization
	void Start () {
		// A missing key counts as locked (0).
		hero3unlocked = PlayerPrefs.HasKey("hero3unlocked") ? PlayerPrefs.GetInt("hero3unlocked") : 0;
		buySnd = GameObject.Find("buySnd").GetComponent<AudioSource>();
		popUpMessageScript = GameObject.Find("Canvas/messageFrameImg").GetComponent<popUpMessage>(); 
		heroAnim = GetComponent<Animator>();
		if (hero3unlocked == 1) {
			heroAnim.SetInteger("heroState", 1);
		}
	}
	void OnMouseDown () {
		if (questsSignTapScript.questAccepted == 0) {
			//if he's not unlocked yet
			if (hero3unlocked == 0) {
				popUpMessageScript.popUp("Do you want to unlock Ezehyr for 150 Q$?", 1);
				// Polls checkYesBtnPress at the current frame interval, starting at once, until a
				// button press is seen.
				InvokeRepeating("checkYesBtnPress", 0, Time.deltaTime);
			} else {
				questsSignTap.selectedHero = 2;
				PlayerPrefs.SetInt("selectedHero", 2);
				hero1HealthBar.enabled = false;
				hero2HealthBar.enabled = false;
				hero3HealthBar.enabled = true;
				hero1HealthBarText.enabled = false;
				hero2HealthBarText.enabled = false;
				hero3HealthBarText.enabled = true;
				hero1tap.whereToMove = 2;
				hero1tap.heroSelectionLight.GetComponent<Animator>().SetInteger("lightState", 1);
				questsSignTapScript.rewriteQuestsTexts();
			}
		}
	}
	
	void checkYesBtnPress() {
		if (yesBtnTap.yesBtnPressed == true) {
			// Clears the shared flag so a later poll does not reuse this press.
			yesBtnTap.yesBtnPressed = false;
			long tempUpgradePrice = calculatePrice.checkUpgradePricePop(150000000000, 3);
			//if he's enough money
			if (startup.money >= tempUpgradePrice && startup.moneyRange >= 3) {
				if (startup.sfxOn == 1) {
					buySnd.GetComponent<AudioSource>().Play();
				}
				startup.money -= tempUpgradePrice;
				// Money is a long, so it is saved as a string.
				PlayerPrefs.SetString("money", startup.money.ToString());
				heroAnim.SetInteger("heroState", 1);
				questsSignTap.selectedHero = 2;
				PlayerPrefs.SetInt("selectedHero", 2);
				hero3unlocked = 1;
				PlayerPrefs.SetInt("hero3unlocked", 1);
				// Writes money, selection and unlock state to disk together before the UI changes.
				PlayerPrefs.Save();
//here onclick functionality
				hero1HealthBar.enabled = false;
				hero2HealthBar.enabled = false;
				hero3HealthBar.enabled = true;
				hero1HealthBarText.enabled = false;
				hero2HealthBarText.enabled = false;
				hero3HealthBarText.enabled = true;
				hero1tap.whereToMove = 2;
				hero1tap.heroSelectionLight.GetComponent<Animator>().SetInteger("lightState", 1);
				questsSignTapScript.rewriteQuestsTexts();
			} else {
				// When either check fails, money and unlock state stay unchanged.
				popUpMessageScript.popUp("You don't have enough money!", 0);
			}
			// Stops the polling after either outcome, so one prompt is handled once.
			CancelInvoke();
		} else if (noBtnTap.noBtnPressed == true) {
			noBtnTap.noBtnPressed = false;
			CancelInvoke();
		}
	}
}
