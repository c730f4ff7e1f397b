/*
 * Toggles background music on click, keeping startup.musicOn and its PlayerPrefs value in step,
 * starting or stopping the bgMusic source, and setting the switch Animator to 3 at start when off,
 * 1 when turned off and 2 when turned on.
 */
using UnityEngine;

public class musicSwitch : MonoBehaviour {
	
	AudioSource bgMusic;

	// Use this for initialization
	void Start () {
		bgMusic = GameObject.Find ("bgMusic").GetComponent<AudioSource>();
		if (startup.musicOn == 0)
			GetComponent<Animator>().SetInteger ("switchState", 3);
	}
	
	public void OnMouseDown () {
		if (startup.musicOn == 1) {
			startup.musicOn = 0;
			GetComponent<Animator>().SetInteger ("switchState", 1);
			PlayerPrefs.SetInt ("musicOn", 0);
			bgMusic.Stop();
		} else {
			startup.musicOn = 1;
			GetComponent<Animator>().SetInteger ("switchState", 2);
			PlayerPrefs.SetInt ("musicOn", 1);
			bgMusic.Play();
		}
	}
}
