// Stand-in for Unity's Social API and Google Play Games: sign-in is a service this machine lacks,
// so the user is never signed in; each report is printed (id, value) so a run shows what was sent.
using System;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ReportScore (long score, string board, Action<bool> callback);
		void ShowLeaderboardUI ();
	}

	// The platform that is active until another one is activated.
	public class Local : ISocialPlatform, ILocalUser {
		protected string platform = "Local";
		public ILocalUser localUser { get { return this; } }
		public void Authenticate (Action<bool> callback) {
			Console.WriteLine ("Social (" + platform + "): sign-in refused, not signed in");
			callback (false);
		}
		public void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Console.WriteLine ("Social (" + platform + "): achievement " + achievementID + " " + progress);
			callback (false);
		}
		public void ReportScore (long score, string board, Action<bool> callback) {
			Console.WriteLine ("Social (" + platform + "): score " + score + " to " + board);
			callback (false);
		}
		public void ShowLeaderboardUI () { Console.WriteLine ("Social (" + platform + "): leaderboards need sign-in"); }
	}
}

namespace UnityEngine {
	public static class Social {
		public static SocialPlatforms.ISocialPlatform Active = new SocialPlatforms.Local ();
		public static SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) { Active.ReportProgress (achievementID, progress, callback); }
		public static void ReportScore (long score, string board, Action<bool> callback) { Active.ReportScore (score, board, callback); }
		public static void ShowLeaderboardUI () { Active.ShowLeaderboardUI (); }
	}
}

namespace GooglePlayGames {
	public class PlayGamesPlatform : UnityEngine.SocialPlatforms.Local {
		public PlayGamesPlatform () { platform = "Play Games"; }
		public static void Activate () { UnityEngine.Social.Active = new PlayGamesPlatform (); }
	}
}
