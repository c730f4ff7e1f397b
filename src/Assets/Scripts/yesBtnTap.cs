using UnityEngine;

public class yesBtnTap : MonoBehaviour {
	
	/// <summary>
	/// Static and shared: popUpMessage sets this when yesBtn is hit, and each Start clears it.
	/// </summary>
	public static bool yesBtnPressed;

	// Use this for initialization
	void Start () {
	
		yesBtnPressed = false;
	}


	void Update () {
	
	}
}
