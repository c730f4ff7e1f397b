/*
 * Opens a fixed web page in the browser when this object is clicked.
 */
using UnityEngine;

public class linkClick : MonoBehaviour {

	void OnMouseDown () {
		
		Application.OpenURL ("http://www.examplegames.example");
		
	}
}
