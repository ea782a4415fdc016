// Stand-in for the rest of the UnityEngine namespace that the game calls: vectors, colours, blank
// sprites and sound clips, audio sources that play no sound, Resources, PlayerPrefs, Time, Debug
// and Application.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3 (0, 0, 0); }
		}

		public static Vector3 one {
			get { return new Vector3 (1, 1, 1); }
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	// Missing art and sound: a name only.
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	// Nothing is heard; a source counts as playing from Play or PlayOneShot until Stop.
	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void PlayOneShot (AudioClip clip)
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public enum SystemLanguage
	{
		English,
		Japanese
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage {
			get { return (Environment.GetEnvironmentVariable ("LANG") ?? "").StartsWith ("ja") ? SystemLanguage.Japanese : SystemLanguage.English; }
		}

		// There is no browser: the address is printed.
		public static void OpenURL (string url)
		{
			Console.WriteLine ("[url] " + url);
		}
	}

	public static class Time
	{
		public static float deltaTime {
			get { return 0.02f; }
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("[error] " + message);
		}
	}

	public static class Resources
	{
		// A prefab the example registered under the path, or null.
		public static Object Load (string path)
		{
			Action<GameObject> builder;
			if (Player.prefabs.TryGetValue (path, out builder)) {
				return new GameObject (path.Substring (path.LastIndexOf ('/') + 1), builder);
			}
			return null;
		}

		// Art that is not there is a blank sprite named after its path.
		public static T Load<T> (string path) where T : Object, new ()
		{
			return Load (path) as T ?? new T { name = path };
		}
	}

	// Kept in a plain text file, a line a key: its type, the key and the value, split by tabs.
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int) value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
		}

		public static string GetString (string key)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is string ? (string) value : "";
		}

		public static void SetString (string key, string value)
		{
			prefs [key] = value;
		}

		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> pref in prefs) {
				lines.Add ((pref.Value is int ? "int" : "string") + "\t" + pref.Key + "\t" + pref.Value);
			}
			File.WriteAllLines (path, lines);
		}

		internal static void Read ()
		{
			prefs.Clear ();
			if (File.Exists (path)) {
				foreach (string line in File.ReadAllLines (path)) {
					string[] parts = line.Split ('\t');
					prefs [parts [1]] = parts [0] == "int" ? int.Parse (parts [2]) : parts [2];
				}
			}
		}
	}
}
