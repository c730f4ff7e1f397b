/*
 * Controls the shared message pop-up and routes taps on the home screen. Update raycasts at the
 * pointer on each left click and acts on every collider hit, by name. The OK, yes and no buttons
 * close the pop-up; yes and no also set static flags on yesBtnTap and noBtnTap. The three signs
 * open their screens only while poppedDown is true, and crystal-ball taps are always forwarded.
 * popUp and popUpDailyReward clear poppedDown, and popDown sets it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class popUpMessage : MonoBehaviour {
	
	public Text messageText;
	public GameObject goldenMessageBox;
	public Animator okBtnAnim;
	public GameObject okBtn;
	public Animator yesBtnAnim;
	public Animator noBtnAnim;
	private ballTap ballTapScript;
	/// <summary>
	/// This is true when no pop-up is shown, and it gates the sign taps.
	/// </summary>
	private bool poppedDown;
	/// <summary>
	/// This starts true, so the first OK press after the daily reward box is shown can close only
	/// that box.
	/// </summary>
	private bool goldenMessageBoxOpen;
	private productionSignTap productionSignTapScript;
	private upgradesSignTap upgradesSignTapScript;
	private questsSignTap questsSignTapScript;

	// Use this for initialization
	void Start () {
	
		ballTapScript = GameObject.Find("homescreen/crystal-ball").GetComponent<ballTap>();
		productionSignTapScript = GameObject.Find ("homescreen/productionSign").GetComponent<productionSignTap>();
		upgradesSignTapScript = GameObject.Find ("homescreen/upgradesSign").GetComponent<upgradesSignTap>();
		questsSignTapScript = GameObject.Find ("homescreen/questsSign").GetComponent<questsSignTap>();
		poppedDown = true;
		goldenMessageBoxOpen = true;
		
	}
	
	void Update () {
		
		if (Input.GetMouseButtonDown (0)) {

			Vector2 mousePosition2D = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// A zero direction with a short distance finds the colliders under the point. Every
			// hit is handled, so overlapping colliders each act.
			RaycastHit2D[] objectsHit = Physics2D.RaycastAll (mousePosition2D, new Vector2 (0, 0), 0.01f);

			for (int i = 0; i < objectsHit.Length; i++) {

				switch (objectsHit[i].collider.name) {
				case "okBtn":
					// While earning is above 0 and the golden box is still open, OK only hides the
					// box and moves the OK button to y -0.9. A later OK press takes the else
					// branch and pops the message down.
					if (goldenMessageBoxOpen && startup.earning > 0) {
						goldenMessageBox.SetActive(false);
						goldenMessageBoxOpen = false;
						okBtn.transform.position = new Vector3 (okBtn.transform.position.x,-0.9f);
					} else {
						goldenMessageBox.SetActive(false);
						popDown();
					}
					break;
				case "yesBtn":
					yesBtnTap.yesBtnPressed = true;
					popDown();
					break;
				case "noBtn":
					noBtnTap.noBtnPressed = true;
					popDown();
					break;
				case "productionSign":
					if (poppedDown) {
						productionSignTapScript.GoToProductionScreen();
					}
					break;
				case "upgradesSign":
					if (poppedDown) {
						upgradesSignTapScript.GoToUpgradesScreen();
					}
					break;
				case "questsSign":
					if (poppedDown) {
						questsSignTapScript.GoToQuestsScreen();
					}
					break;
				case "crystal-ball":
					ballTapScript.onBallTap();
					break;
				}
			}
		}
	}

	/// <summary>
	/// A typeOfMessage of 0 shows the OK button at y -0.9, and 1 shows the yes and no buttons; any
	/// other value shows only the text.
	/// </summary>
	public void popUp (string message, int typeOfMessage) {
		
		poppedDown = false;
		messageText.enabled = true;
		GetComponent<Animator> ().SetInteger ("popState", 1);
		
		if (typeOfMessage == 0) {
			
			okBtnAnim.SetInteger ("popState", 1);
			okBtn.transform.position = new Vector3 (okBtn.transform.position.x,-0.9f);
			
		} else if (typeOfMessage == 1) {
			
			yesBtnAnim.SetInteger ("popState", 1);
			noBtnAnim.SetInteger ("popState", 1);
		}
		
		messageText.text = message;
	}

	public void popDown () {
		
		poppedDown = true;
		
		GetComponent<Animator>().SetInteger ("popState", 2);
		okBtnAnim.SetInteger ("popState", 2);
		yesBtnAnim.SetInteger ("popState", 2);
		noBtnAnim.SetInteger ("popState", 2);
		
		// This hides a separate text found by path, not messageText. The font size returns to 48
		// because callers such as the Facebook reward change it.
		GameObject.Find("Canvas/messageFrameText").GetComponent<Text>().enabled = false;
		
		messageText.fontSize = 48;
	}

	/// <summary>
	/// Shows the golden daily-reward box and places the OK button by orientation; messageText and
	/// this object's Animator are left unchanged.
	/// </summary>
	public void popUpDailyReward () {
		
		poppedDown = false;
		goldenMessageBox.SetActive (true);
		okBtnAnim.SetInteger ("popState", 1);

		if (Screen.orientation == ScreenOrientation.Portrait) {
			okBtn.transform.position = new Vector3 (okBtn.transform.position.x, -1.38f);
		} else if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
			okBtn.transform.position = new Vector3 (okBtn.transform.position.x,-1.94f);
		}

	}
}
