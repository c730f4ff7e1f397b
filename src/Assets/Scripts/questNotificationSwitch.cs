/*
 * Toggles the quest success notification on click, keeping startup.questSuccessNotificationOn, its
 * PlayerPrefs value and the OneSignal "questNotification" tag in step, and sets the switch
 * Animator to 3 at start when off, 1 when turned off and 2 when turned on.
 */
using UnityEngine;

public class questNotificationSwitch : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if (startup.questSuccessNotificationOn == 0) {
			GetComponent<Animator> ().SetInteger ("switchState", 3);
		}
	}
	
	public void OnMouseDown () {
		if (startup.questSuccessNotificationOn == 1) {
			startup.questSuccessNotificationOn = 0;
			GetComponent<Animator> ().SetInteger ("switchState", 1);
			PlayerPrefs.SetInt ("questSuccessNotificationOn", 0);
			OneSignal.SendTag ("questNotification","off");
		} else {
			startup.questSuccessNotificationOn = 1;
			GetComponent<Animator> ().SetInteger ("switchState", 2);
			PlayerPrefs.SetInt ("questSuccessNotificationOn", 1);
			OneSignal.SendTag ("questNotification","on");
		}
	}
}
