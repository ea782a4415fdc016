// Stand-in for the Unity player, for the example and the tests only: the scene and prefab builders
// by name, Boot, Run and Quit, and the frame loop that calls Awake, Start, Update, Invoke and OnGUI
// the way Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static Dictionary<string, Action<GameObject>> prefabs = new Dictionary<string, Action<GameObject>> ();

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static List<Call> invokes = new List<Call> ();
		internal static List<Object> destroys = new List<Object> ();
		internal static string loading;
		static int frames;
		static int building;
		static bool waking;

		internal class Call
		{
			public MonoBehaviour target;
			public string method;
			public double time;
		}

		// Seconds at the start of the current frame.
		internal static double time {
			get { return frames * 0.02; }
		}

		// Destroys every object, kept ones too, drops timers and loads, reads PlayerPrefs and
		// loads the first scene.
		public static void Boot (string firstScene)
		{
			foreach (GameObject obj in objects.ToArray ()) {
				Remove (obj);
			}
			invokes.Clear ();
			destroys.Clear ();
			loading = null;
			PlayerPrefs.Read ();
			Build (scenes [firstScene]);
		}

		public static void Run (float seconds)
		{
			for (int i = (int) Math.Round (seconds / 0.02); i > 0; i--) {
				Frame ();
			}
		}

		public static void Quit ()
		{
			PlayerPrefs.Save ();
		}

		// The player's input, if any, comes after the frame's Starts, as Unity's does.
		public static void Frame (Action input = null)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (!behaviour.started && Live (behaviour)) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			if (input != null) {
				input ();
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (behaviour.started && Live (behaviour)) {
					Send (behaviour, "Update");
				}
			}
			// An Invoke is due when its time falls within this frame.
			foreach (Call call in invokes.ToArray ()) {
				if (!call.target) {
					invokes.Remove (call);
				}
				else if (call.time <= time + 0.0201 && call.target.gameObject.activeInHierarchy && invokes.Remove (call)) {
					Send (call.target, call.method);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (behaviour.started && Live (behaviour)) {
					Send (behaviour, "OnGUI");
				}
			}
			while (destroys.Count > 0) {
				Remove (destroys [0]);
				destroys.RemoveAt (0);
			}
			if (loading != null) {
				string scene = loading;
				loading = null;
				foreach (GameObject obj in objects.ToArray ()) {
					if (obj.transform.parent == null && !obj.kept) {
						Remove (obj);
					}
				}
				Build (scenes [scene]);
			}
			frames++;
		}

		static bool Live (MonoBehaviour behaviour)
		{
			return behaviour && behaviour.awoken && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		// Unity finds these methods by name, private ones too; an exception is printed and the
		// game goes on.
		static void Send (MonoBehaviour target, string method)
		{
			MethodInfo info = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) {
				try {
					info.Invoke (target, null);
				}
				catch (TargetInvocationException e) {
					Debug.LogError (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
				}
			}
		}

		static void Remove (Object obj)
		{
			if (obj.destroyed) {
				return;
			}
			obj.destroyed = true;
			if (obj is Component component) {
				component.gameObject.components.Remove (component);
			}
			else {
				GameObject gameObject = (GameObject) obj;
				foreach (Transform child in gameObject.transform.children.ToArray ()) {
					Remove (child.gameObject);
				}
				foreach (Component part in gameObject.components) {
					part.destroyed = true;
				}
				gameObject.transform.SetParent (null);
				objects.Remove (gameObject);
			}
			behaviours.RemoveAll (behaviour => behaviour.destroyed);
		}

		// While a scene or a prefab is built, every Awake waits until the builder has returned.
		static void Build (Action build)
		{
			building++;
			try {
				build ();
			}
			finally {
				building--;
			}
			Wake ();
		}

		internal static GameObject Instantiate (GameObject original)
		{
			GameObject clone = null;
			Build (() => {
				clone = new GameObject (original.name + "(Clone)");
				original.builder (clone);
			});
			return clone;
		}

		// Serialized fields as Unity fills them: null public strings become "" and null public
		// arrays become empty.
		internal static void Added (Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if ((object) behaviour == null) {
				return;
			}
			foreach (FieldInfo field in behaviour.GetType ().GetFields ()) {
				if (field.FieldType == typeof (string) && field.GetValue (behaviour) == null) {
					field.SetValue (behaviour, "");
				}
				else if (field.FieldType.IsArray && field.GetValue (behaviour) == null) {
					field.SetValue (behaviour, Array.CreateInstance (field.FieldType.GetElementType (), 0));
				}
			}
			behaviours.Add (behaviour);
			Wake ();
		}

		// Awake runs, in creation order, once a component finds its object active in the
		// hierarchy.
		internal static void Wake ()
		{
			if (building > 0 || waking) {
				return;
			}
			waking = true;
			try {
				MonoBehaviour next;
				while ((next = behaviours.Find (b => !b.awoken && b && b.gameObject.activeInHierarchy)) is not null) {
					next.awoken = true;
					Send (next, "Awake");
				}
			}
			finally {
				waking = false;
			}
		}
	}
}
