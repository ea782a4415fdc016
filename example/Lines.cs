// The player's presses: one typed line a press, each followed by one frame.
//   wait 2.5                  runs 2.5 s of frames
//   Title.OnStartBtn          calls the method on the first active Title component
//   Item.OnClickIcon icon0    parameters from the rest of the line; a GameObject is found by name
//   Reba3.slider3.value 2     sets the field or property at the end of the path
//   Global.presentScene       prints it: "Global.presentScene = scene1"
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Lines {

	const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	// Blank lines and # comments are skipped. A press is taken in the frame that follows the line,
	// after that frame's Starts, as Unity takes input.
	public static void Play (string line)
	{
		string[] words = line.Trim ().Split (new [] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words [0].StartsWith ("#")) {
			return;
		}
		string rest = words.Length > 1 ? words [1].Trim () : null;
		if (words [0] == "wait") {
			Safely (() => Player.Run (float.Parse (rest, CultureInfo.InvariantCulture)));
			Player.Frame ();
		}
		else {
			Player.Frame (() => Safely (() => Press (words [0], rest)));
		}
	}

	static void Safely (Action action)
	{
		try {
			action ();
		}
		catch (Exception e) {
			e = e.InnerException ?? e;
			Debug.LogError (e.GetType ().Name + ": " + e.Message);
		}
	}

	static void Press (string path, string rest)
	{
		string[] names = path.Split ('.');
		Type type = typeof (Global).Assembly.GetType (names [0]);
		object target = type == null ? null : UnityEngine.Object.FindObjectsOfType (type).FirstOrDefault ();
		if (target == null) {
			Console.WriteLine ("no active " + names [0]);
			return;
		}
		for (int i = 1; i < names.Length - 1; i++) {
			target = Member (target, names [i]).GetValue (target);
			if (Missing (target)) {
				Console.WriteLine (path + " = null");
				return;
			}
		}

		string last = names [names.Length - 1];
		MethodInfo method = target.GetType ().GetMethods (Members).FirstOrDefault (m => m.Name == last);
		if (method != null) {
			ParameterInfo[] parameters = method.GetParameters ();
			string[] values = rest == null ? new string [0] : rest.Split (new [] { ' ' }, Math.Max (parameters.Length, 1), StringSplitOptions.RemoveEmptyEntries);
			object[] args = new object [parameters.Length];
			for (int i = 0; i < args.Length; i++) {
				args [i] = Value (values [i], parameters [i].ParameterType);
			}
			method.Invoke (target, args);
		}
		else {
			Field member = Member (target, last);
			if (rest == null) {
				Console.WriteLine (path + " = " + Show (member.GetValue (target)));
			}
			else {
				member.SetValue (target, Value (rest, member.Type));
			}
		}
	}

	// A field or a property, by name, private ones too.
	class Field {
		public Func<object, object> GetValue;
		public Action<object, object> SetValue;
		public Type Type;
	}

	static Field Member (object target, string name)
	{
		FieldInfo field = target.GetType ().GetField (name, Members);
		if (field != null) {
			return new Field { GetValue = field.GetValue, SetValue = field.SetValue, Type = field.FieldType };
		}
		PropertyInfo property = target.GetType ().GetProperty (name, Members);
		if (property == null) {
			throw new MissingMemberException (target.GetType ().Name, name);
		}
		return new Field { GetValue = property.GetValue, SetValue = property.SetValue, Type = property.PropertyType };
	}

	static object Value (string text, Type type)
	{
		if (type == typeof (GameObject)) {
			return GameObject.Find (text);
		}
		return Convert.ChangeType (text, type, CultureInfo.InvariantCulture);
	}

	// Nothing there, or an object already destroyed.
	static bool Missing (object value)
	{
		return value is UnityEngine.Object ? !(UnityEngine.Object) value : value == null;
	}

	// Arrays print their items separated by spaces; a destroyed or missing object prints null.
	public static string Show (object value)
	{
		if (Missing (value)) {
			return "null";
		}
		if (value is UnityEngine.Object) {
			return ((UnityEngine.Object) value).name;
		}
		if (value is Array) {
			return string.Join (" ", ((Array) value).Cast<object> ().Select (Show));
		}
		return Convert.ToString (value, CultureInfo.InvariantCulture);
	}
}
