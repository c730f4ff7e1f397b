// The start: the game with play/'s scenes, driven by commands read from standard input, one a line.
using System;
using UnityEngine;

public static class Program {
	public static void Main (string[] args) {
		int option = Array.IndexOf (args, "--orientation");
		Game game = new Game (option >= 0 ? Enum.Parse<ScreenOrientation> (args[option + 1], true) : ScreenOrientation.Portrait);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			if (!game.command (line)) return;
		}
		game.command ("quit");
	}
}
