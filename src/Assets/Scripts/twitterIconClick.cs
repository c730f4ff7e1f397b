/*
 * On tap, logs an analytics screen event through the GAv4 object, then opens an external web page.
 */
using UnityEngine;

public class twitterIconClick : MonoBehaviour {

	private GoogleAnalyticsV4 googleAnalytics;

	void OnMouseDown () {
		googleAnalytics = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
		googleAnalytics.LogScreen("Twitter Click");
		Application.OpenURL ("https://twitter.com/example_dev");
	}
}
