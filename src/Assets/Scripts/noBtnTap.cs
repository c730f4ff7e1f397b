using UnityEngine;

public class noBtnTap : MonoBehaviour {
	
	/// <summary>
	/// Static and shared: popUpMessage sets this when noBtn is hit, and each Start clears it.
	/// </summary>
	public static bool noBtnPressed;

	// Use this for initialization
	void Start () {
	
		noBtnPressed = false;
	}


	void Update () {
	
	}
}
