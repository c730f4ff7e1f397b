using UnityEngine;

public class sfxSwitch : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// set animation state from sfxOn boolean
		if (startup.sfxOn == 0) {
			GetComponent<Animator>().SetInteger ("switchState", 3);
		}
	}

	/// enable or disable audio responsible for sfx
	public void OnMouseDown () {

		// if sfx on switch is on, turn off
		if (startup.sfxOn == 1) {
			startup.sfxOn = 0;
			GetComponent<Animator>().SetInteger ("switchState", 1);
			PlayerPrefs.SetInt ("sfxOn", 0);

		// else if off, turn on
		} else {
			startup.sfxOn = 1;
			GetComponent<Animator>().SetInteger ("switchState", 2);
			PlayerPrefs.SetInt ("sfxOn", 1);
		}
	}
}
