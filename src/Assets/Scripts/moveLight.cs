/*
 * Places the selection light at the x position for the slot in hero1tap.whereToMove, sets
 * lightState to 2, then resets whereToMove to -1; other values change nothing.
 */
using UnityEngine;

public class moveLight : MonoBehaviour {
	public void moveLightFunc () {
		if (hero1tap.whereToMove == 0) {
			transform.position = new Vector2(-1.84f, 3.39f);
			GetComponent<Animator>().SetInteger("lightState", 2);
			hero1tap.whereToMove = -1;
		} else if (hero1tap.whereToMove == 1) {
			transform.position = new Vector2(0.11f, 3.39f);
			GetComponent<Animator>().SetInteger("lightState", 2);
			hero1tap.whereToMove = -1;
		} else if (hero1tap.whereToMove == 2) {
			transform.position = new Vector2(2.08f, 3.39f);
			GetComponent<Animator>().SetInteger("lightState", 2);
			hero1tap.whereToMove = -1;
		}
	}
}
