/*
 * Passes a click on this object to the goBackArrow on the object named goBack.
 */
using UnityEngine;

public class backInTimeTap : MonoBehaviour {

	private goBackArrow goBackArrowScript;

	void Start () {
		goBackArrowScript = GameObject.Find("goBack").GetComponent<goBackArrow>();
	}

	void OnMouseDown()
	{
		goBackArrowScript.backInTimeMessage();
	}

}
