/*
 * Toggles the full-HP notification on click, keeping startup.fullHPnotificationOn, the PlayerPrefs
 * value and a OneSignal tag in step, and sets the switch Animator to 3 at start when off, 1 when
 * turned off and 2 when turned on.
 */
using UnityEngine;

public class fullHPnotificationOn : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (startup.fullHPnotificationOn == 0) {
			GetComponent<Animator> ().SetInteger ("switchState", 3);
		}
	}
	
	public void OnMouseDown () {
		// Any value other than 1 counts as off, so the else branch turns the notification on.
		if (startup.fullHPnotificationOn == 1) {
			startup.fullHPnotificationOn = 0;
			GetComponent<Animator> ().SetInteger ("switchState", 1);
			PlayerPrefs.SetInt ("fullHPnotificationOn", 0);
			OneSignal.SendTag ("fullHPnotification","off");
		} else {
			startup.fullHPnotificationOn = 1;
			GetComponent<Animator> ().SetInteger ("switchState", 2);
			PlayerPrefs.SetInt ("fullHPnotificationOn", 1);
			OneSignal.SendTag ("fullHPnotification","on");
		}
	}
}
