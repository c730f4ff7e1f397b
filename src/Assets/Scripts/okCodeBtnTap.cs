/*
 * Redeems three one-time codes typed into an input field and matched without regard to case. Each
 * code's used flag is loaded from PlayerPrefs at start and saved when the code is redeemed. A
 * valid unused code adds money and majols through addMoneyAndMajols. An unknown or already used
 * code clears the field and shows a red "Invalid code" placeholder.
 */
using UnityEngine;
using UnityEngine.UI;

public class okCodeBtnTap : MonoBehaviour {
	
	private Text moneyText;
	private Text majolsText;
	public InputField inputField;
	private int code2used , code3used, code4used;

	// Use this for initialization
	void Start () {

		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text> ();
		majolsText = GameObject.Find("Canvas/majolsText").GetComponent<Text> ();
		code2used = PlayerPrefs.HasKey ("code2used") ? PlayerPrefs.GetInt ("code2used") : 0;
		code3used = PlayerPrefs.HasKey ("code3used") ? PlayerPrefs.GetInt ("code3used") : 0;
		code4used = PlayerPrefs.HasKey ("code4used") ? PlayerPrefs.GetInt ("code4used") : 0;
	}

	void OnMouseDown () {

		string input = inputField.text;

		switch (input.ToUpper ()) {
		case "7FY49U":
			if (code2used == 0) {
				addMoneyAndMajols (25000000000, 10);
				code2used = 1;
				PlayerPrefs.SetInt ("code2used", 1);
			} else {
				// A used code jumps to the default branch, so it gets the same message as an
				// unknown code.
				goto default;
			}
			break;
		case "4GH98T":
			if (code3used == 0) {
				addMoneyAndMajols (2000000000,0);
				code3used = 1;
				PlayerPrefs.SetInt ("code3used", 1);
			} else {
				goto default;
			}
			break;
		case "7JK71L":
			if (code4used == 0) {
				addMoneyAndMajols (10000000000,0);
				code4used = 1;
				PlayerPrefs.SetInt ("code4used", 1);
			} else {
				goto default;
			}
			break;
		default:
			inputField.text = string.Empty;
			inputField.placeholder.GetComponent<Text> ().text = "Invalid code";	
			inputField.placeholder.GetComponent<Text> ().color = Color.red;	
			inputField.placeholder.GetComponent<Text> ().fontSize = 24;
			break;
		}
	}

	/// <summary>
	/// Adds to the startup totals, refreshes both labels and the money range, and saves money as a
	/// string and majols as an int. PlayerPrefs.Save then writes these values to disk before the
	/// field shows a green "Success!".
	/// </summary>
	private void addMoneyAndMajols (long money, int majols) {
	
		startup.money += money;
		checkUnits.checkUnitChange (moneyText);
		moneyFunctions.checkMoneyRangeIncrease ();
		PlayerPrefs.SetString ("money", startup.money.ToString());
		
		startup.majols += majols;
		majolsText.text = startup.majols.ToString ();
		PlayerPrefs.SetInt ("majols", startup.majols);
		
		PlayerPrefs.Save ();
		
		inputField.text = string.Empty;
		inputField.placeholder.GetComponent<Text> ().text = "Success!";	
		inputField.placeholder.GetComponent<Text> ().color = new Color (0,0.6f,0,1);	
		inputField.placeholder.GetComponent<Text> ().fontSize = 24;

	}
}
