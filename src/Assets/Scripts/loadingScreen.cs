/*
 * Loads the main scene in the background, choosing the portrait or landscape scene by screen
 * orientation, with activation held back. checkProgress polls every 0.01 seconds until progress
 * reaches 0.9, where Unity pauses while activation is off, then stops polling and fades the logo.
 * loadScene later lets the scene activate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadingScreen : MonoBehaviour {
	
	Animator logoAnim;
	private static AsyncOperation operation;
	
	void Start () {
		
		logoAnim = GameObject.Find("Canvas/logo").GetComponent<Animator>();
	}

	public void checkSceneToLoad () {

		if (Screen.orientation == ScreenOrientation.Portrait) {
			operation = SceneManager.LoadSceneAsync ("defaultScene");
		} else if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
			operation = SceneManager.LoadSceneAsync ("landscapeScene");
		}

		operation.allowSceneActivation = false;
		
		InvokeRepeating ("checkProgress", 0.0f, 0.01f);
	}

	void checkProgress () {
		
		if (operation.progress >= 0.9f) {
			CancelInvoke ();
			logoAnim.SetTrigger ("fadeOut");
		} 
	}

	public void loadScene () {
		operation.allowSceneActivation = true;
	}
}
