/*
 * Toggles one of three hero info animators by animState: 0 or 2 becomes 1, and any other value
 * becomes 2. whichBtn 1 to 3 picks the animator; other values do nothing.
 */
using UnityEngine;

public class infoBtnTap : MonoBehaviour {
	public Animator hero1info;
	public Animator hero2info;
	public Animator hero3info;

	public void onInfoBtnTap (int whichBtn) {
		if (whichBtn == 1) {
			if (hero1info.GetInteger("animState") == 0 || hero1info.GetInteger("animState") == 2) {
				hero1info.SetInteger("animState", 1);
			} else {
				hero1info.SetInteger("animState", 2);
			}
		} else if (whichBtn == 2) {
			if (hero2info.GetInteger("animState") == 0 || hero2info.GetInteger("animState") == 2) {
				hero2info.SetInteger("animState", 1);
			} else {
				hero2info.SetInteger("animState", 2);
			}
		} else if (whichBtn == 3) {
			if (hero3info.GetInteger("animState") == 0 || hero3info.GetInteger("animState") == 2) {
				hero3info.SetInteger("animState", 1);
			} else {
				hero3info.SetInteger("animState", 2);
			}
		}
	}
}
