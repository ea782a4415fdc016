// Test helper: boots the example's scenes on a PlayerPrefs file of the tests' own and plays typed
// lines as a player would, returning what they printed.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class Game {

	// Starts the program again; fresh removes what an earlier run saved. Ends on the Title scene.
	public static string Boot (bool fresh = true)
	{
		PlayerPrefs.path = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		if (fresh) {
			File.Delete (PlayerPrefs.path);
		}
		Scenes.Register ();
		return Capture (() => {
			Player.Boot ("Splash");
			Lines.Play ("wait 4");
		});
	}

	// A new game at view scene1, then the lines.
	public static string NewGame (params string[] lines)
	{
		Boot ();
		Play ("Title.OnStartBtn", "wait 3");
		return Play (lines);
	}

	public static string Play (params string[] lines)
	{
		return Capture (() => {
			foreach (string line in lines) {
				Lines.Play (line);
			}
		});
	}

	// Presses a lock's buttons, Push1 to Push4 for the letters a to d, then its OnEnter.
	public static string Code (string type, string letters)
	{
		foreach (char letter in letters) {
			Play (type + ".Push" + (letter - 'a' + 1));
		}
		return Play (type + ".OnEnter");
	}

	static string Capture (Action run)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			run ();
		}
		finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	// The first active component of the type, as the typed lines find it.
	public static T Find<T> () where T : Component
	{
		return (T) UnityEngine.Object.FindObjectsOfType (typeof (T)).FirstOrDefault ();
	}

	public static string View {
		get { return Global.instance.presentScene; }
	}

	public static string Positions {
		get { return string.Join (" ", Global.instance.positions); }
	}
}
