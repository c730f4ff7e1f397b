/*
 * Resets animState to 0, undoing the state 1 that buyScript.buy sets.
 */
using UnityEngine;

public class onTapAnimEnd : MonoBehaviour {

	public void onAnimEnd(){
		GetComponent<Animator> ().SetInteger ("animState", 0);
	}
}
