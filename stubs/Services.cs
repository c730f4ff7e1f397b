// Stand-ins for the services the game calls and this machine lacks: Google Analytics (prints what
// it would send), Google Mobile Ads (an ad service: loads nothing) and OneSignal push (keeps and
// prints the tags, gives an id, and hands an opened notification to the game's handler).
using System;
using System.Collections.Generic;

public class GoogleAnalyticsV4 : UnityEngine.MonoBehaviour {
	public void LogScreen (string title) { Console.WriteLine ("Analytics: screen " + title); }
	public void LogEvent (EventHitBuilder builder) { Console.WriteLine ("Analytics: event " + builder); }
}

public class EventHitBuilder {
	string category, action, label;
	long value;
	public EventHitBuilder SetEventCategory (string category) { this.category = category; return this; }
	public EventHitBuilder SetEventAction (string action) { this.action = action; return this; }
	public EventHitBuilder SetEventLabel (string label) { this.label = label; return this; }
	public EventHitBuilder SetEventValue (long value) { this.value = value; return this; }
	public override string ToString () { return category + " / " + action + " / " + label + " / " + value; }
}

public static class OneSignal {
	public delegate void NotificationReceived (string message, Dictionary<string, object> additionalData, bool isActive);
	public delegate void IdsAvailable (string userID, string pushToken);

	static Dictionary<string, string> tags = new Dictionary<string, string> ();
	static NotificationReceived handler;
	static string userId = Guid.NewGuid ().ToString ();

	public static void Init (string appId, string googleProjectNumber, NotificationReceived notificationHandler) { handler = notificationHandler; }
	public static void EnableNotificationsWhenActive (bool enable) { }
	public static void SendTag (string key, string value) {
		tags[key] = value;
		Console.WriteLine ("OneSignal: tag " + key + " = " + value);
	}
	public static void GetIdsAvailable (IdsAvailable callback) { callback (userId, null); }

	// A notification the player opened, with its additional data.
	public static void notificationOpened (string message, Dictionary<string, object> additionalData) {
		if (handler != null) handler (message, additionalData, false);
	}
}

namespace GoogleMobileAds.Api {
	public enum AdPosition { Top, Bottom }

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest {
		public class Builder {
			public Builder AddTestDevice (string deviceId) { return this; }
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class BannerView {
		public BannerView (string adUnitId, AdSize size, AdPosition position) { }
		public void LoadAd (AdRequest request) { }
	}
}
