// The start: registers the game's scenes and prefabs, boots the Splash scene and plays the typed
// lines; at the end of input the player quits, which saves PlayerPrefs as Unity does.
using System;
using UnityEngine;

public static class Program {

	public static void Main ()
	{
		Scenes.Register ();
		Player.Boot ("Splash");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Lines.Play (line);
		}
		Player.Quit ();
	}
}
