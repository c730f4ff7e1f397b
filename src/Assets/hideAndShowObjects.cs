/*
 * Deactivates every object in the first list, then activates every object in the second, so an
 * object in both lists ends active.
 */
using UnityEngine;
using System.Collections.Generic;

public class hideAndShowObjects : MonoBehaviour {
	void Start () {
	}

	public static void hideShow(List<GameObject> GameObjectsToHide, List<GameObject> GameObjectsToShow) {
		foreach(GameObject GameObjectToHide in GameObjectsToHide) {
			GameObjectToHide.SetActive(false);
		}
		foreach(GameObject GameObjectToShow in GameObjectsToShow) {
			GameObjectToShow.SetActive(true);
		}
	}
}
