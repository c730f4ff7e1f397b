// Starts the game through play/ with its own PlayerPrefs file, types commands, and reads the scene.
// The game's state is static: the tests run one at a time.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Run : IDisposable {
	/// <summary>
	/// Each run gets its own prefs file so no test sees another's saved data.
	/// </summary>
	readonly string prefsFile = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".json");
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;
	Game game;

	public Run () {
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", prefsFile);
		Engine.reset ();
		Console.SetOut (output);
	}

	// a player who has played before, with the daily reward already taken today
	public Run returning () {
		PlayerPrefs.SetInt ("firstTimePlay", 0);
		PlayerPrefs.SetInt ("firstTimeDailyReward", 0);
		PlayerPrefs.SetString ("lastTimeYouGotDailyReward", DateTime.UtcNow.ToBinary ().ToString ());
		return this;
	}

	public Run start (ScreenOrientation orientation = ScreenOrientation.Portrait) {
		// The values a test set are saved before the game starts, so its load sees them.
		PlayerPrefs.Save ();
		game = new Game (orientation);
		return this;
	}

	// runs the commands, one a line, and returns what they printed; no script may throw
	public string play (string commands) {
		// The earlier length is kept so play returns only what these commands printed.
		int before = output.ToString ().Length;
		foreach (string line in commands.Split ('\n')) game.command (line);
		// A script error in any command fails the test here.
		Assert.Empty (Engine.errors);
		return output.ToString ().Substring (before);
	}

	// the game stops and starts again on the same saved data
	public Run restart () {
		// quit runs first so the game's quit-time saving happens before the restart.
		play ("quit");
		return start ();
	}

	public string printed { get { return output.ToString (); } }

	public static T get<T> (string path) { return GameObject.Find (path).GetComponent<T> (); }

	public static string text (string path) { return get<Text> (path).text; }

	public void Dispose () {
		Console.SetOut (console);
		// The temp prefs file is removed so runs leave nothing behind.
		File.Delete (prefsFile);
	}
}
