/*
 * Opens the platform leaderboard UI when this object is clicked.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class leaderboardsTap : MonoBehaviour {

	void OnMouseDown () {
		Social.ShowLeaderboardUI ();
	}
}
