// Unity's part of the game: the scenes and prefabs that the Unity editor would hold, built in code
// with the Inspector values the scripts need. Art and sound are blank placeholders.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene and prefab from code, with the values a Unity editor would store on them.
/// Scene builders take no arguments and add objects straight into the scene. Prefab builders fill
/// in the root object that they are given.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Inspect copies this into every Message field. It is set only when Main is built, so a view
	/// built before any Main build gets null.
	/// </summary>
	static Message message;		// Main's Message, which every view's Message field points at
	/// <summary>
	/// Shared by View's builder and Part. It is reset at the start of each view build, and Part
	/// binds children to this script's fields.
	/// </summary>
	static Component script;	// the script on the root of the view being built

	public static void Register ()
	{
		// The scene names that the player looks up when booting or loading a scene; a name must
		// match exactly.
		Player.scenes ["Splash"] = BuildSplash;
		Player.scenes ["Title"] = BuildTitle;
		Player.scenes ["Main"] = BuildMain;
		Player.scenes ["Ending"] = BuildEnding;
		Player.scenes ["End"] = BuildEnd;

		for (int i = 0; i < 18; i++) {
			// The copy is needed because a for loop shares one variable across all its iterations.
			// If the lambda captured i, every item would see 18; with the copy, "about/Item3"
			// builds About with 3.
			int number = i;
			Player.prefabs ["about/Item" + number] = root => BuildAbout (root, number);
		}

		// gameScenes/<view>: the view's script with a child for each of its fields
		View ("scene1", typeof (Scene1), "item5", "item13");
		// Several view names share one script and the same children, so they differ only in their
		// prefab name.
		View ("scene2", typeof (Scene2), "handa", "handb", "hasi3", "item4", "item4a", "item4b", "kaitena", "kaitenb", Flip<NamiKirikae> ("nami"));
		View ("hasi", typeof (Scene2), "handa", "handb", "hasi3", "item4", "item4a", "item4b", "kaitena", "kaitenb", Flip<NamiKirikae> ("nami"));
		View ("hasi1", typeof (Scene2), "handa", "handb", "hasi3", "item4", "item4a", "item4b", "kaitena", "kaitenb", Flip<NamiKirikae> ("nami"));
		View ("hasi2", typeof (Scene2), "handa", "handb", "hasi3", "item4", "item4a", "item4b", "kaitena", "kaitenb", Flip<NamiKirikae> ("nami"));
		View ("hasikaiten", typeof (Hasi));
		View ("scene3", typeof (Scene3), Flip<Doutaki> ("doutaki"), "douana", "item6", "obj");
		View ("doubox", typeof (Scene3), Flip<Doutaki> ("doutaki"), "douana", "item6", "obj");
		View ("douboxopen", typeof (Scene3), Flip<Doutaki> ("doutaki"), "douana", "item6", "obj");
		View ("doutubo", typeof (Scene3), Flip<Doutaki> ("doutaki"), "douana", "item6", "obj");
		View ("ana", typeof (Ana), "item7", "item9", "ana2a", Flip<Honookirikae> ("ana1", honoo => honoo.speed = 0.3f));
		View ("ana2", typeof (Ana), "item7", "item9", "ana2a", Flip<Honookirikae> ("ana1", honoo => honoo.speed = 0.3f));
		// Gives four children all named pass1_text. Part appends each one when that field is an
		// array; otherwise each overwrites the last, and the fourth is kept.
		View ("ana3", typeof (Ana), "pass1_text", "pass1_text", "pass1_text", "pass1_text");
		View ("ana4", typeof (Ana), "item7", "item9", "ana2a", Flip<Honookirikae> ("ana1", honoo => honoo.speed = 0.3f));
		View ("ana5", typeof (Ana), "item7", "item9", "ana2a", Flip<Honookirikae> ("ana1", honoo => honoo.speed = 0.3f));
		View ("ana6", typeof (Ana6));
		View ("scene4", typeof (Scene4), "item14", "item15", "memoup", "memo");
		// A null type gives only the Image and MoveMethod. With no script, Part adds child objects
		// but binds no fields.
		View ("cornbox", null);
		View ("cornbox1", null);
		View ("cornbox2", typeof (Cornbox), "sw1", "sw2", "sw3", "sw4", "sw5", "sw6", "sw7", "sw8", "sw9", "sw10");
		View ("corn", null);
		// A Set step runs after the children before it and before Inspect, so the speed it sets is
		// the value the script starts with.
		View ("scene5", typeof (Scene5), "item1", "item3", "turu", "hasami", "hosi", "obj", Set<Scene5> (scene5 => scene5.speed = 1));
		View ("turu", typeof (Scene5), "item1", "item3", "turu", "hasami", "hosi", "obj", Set<Scene5> (scene5 => scene5.speed = 1));
		View ("hosi", typeof (Hosi), "hosia", "item10", "hosiopen");
		View ("hosi1", typeof (Hosi), "hosia", "item10", "hosiopen");
		View ("scene6", typeof (Scene6), "item0", "yaguraa", "yagurab");
		View ("yagura1", typeof (Scene6), "item0", "yaguraa", "yagurab");
		View ("yagura2", null);
		View ("yagura3", typeof (KumoHint), "obj1", "obj2", "obj3", "obj4", "obj5");
		View ("yagura4", null);
		// Parts run in order. numText must come before the Set step, because the step writes to
		// numText.text, which would still be null without it.
		View ("yagura5", typeof (Yagura), "numText", Set<Yagura> (yagura => { yagura.answer = "14235"; yagura.numText.text = "*****"; }));
		View ("yagura6", null);
		View ("tree", null);
		View ("treepoch", null);
		View ("treepoch1", null);
		View ("treepoch3", typeof (Scene6), "item0", "yaguraa", "yagurab");
		View ("wakabox1", null);
		View ("wakabox2", null);
		View ("wakabox4", typeof (Reba), Lever<Reba1> ("reba1"), Lever<Reba2> ("reba2"), Lever<Reba3> ("reba3"), Lever<Reba4> ("reba4"), Set<Reba> (reba => reba.speed = 0.5f));
		View ("heri", typeof (Heri), "heri1", "heri2", "heri3");
		View ("heri5", typeof (Heri), "heri4");
		View ("heri6", typeof (Heri));
		View ("heri9", typeof (Heri), "heri7", "heri8");
		View ("scene7", typeof (Scene7), "item3", "item16", "item17", "koyakai");
		View ("koya1", typeof (Scene7), "item3", "item16", "item17", "koyakai");
		View ("koya2", null);
		View ("koya3", null);
		View ("koya4", typeof (Scene7), "item3", "item16", "item17", "koyakai");
		// With no script here, Part makes a plain child, and Flip then adds the Meiten to that
		// child and sets it to fade in.
		View ("naka", null, Flip<Meiten> ("meiten", meiten => meiten.isFadeIn = true));
		View ("kate", null);
		View ("kateopen", null, Flip<KateKirikae> ("kate"));
		View ("hiki", null);
		View ("hikia", null);
		View ("kinobox", typeof (Kinobox), "kinob1", "kinob2", "kinob3", "kinob4", "kinob5", "item11");
		View ("kinoboxa", null);
		View ("kinobz", typeof (Kinobz));
		View ("kinobz2", typeof (Kinobox), "item11");
		View ("scene8", typeof (Scene8), "yasia", "yasi1a");
		View ("yasi1", typeof (Scene8), "yasia", "yasi1a");
		View ("yasi2", typeof (Yasi), "item12");
		View ("yasi2a", typeof (Yasi), "item12");
		View ("yasi3", typeof (Yasi), "item12");
	}


	static void BuildSplash ()
	{
		new GameObject ("Global").AddComponent<Global> ();

		GameObject sound = new GameObject ("AudioManager");
		AudioManager audio = sound.AddComponent<AudioManager> ();
		// Each BGM slot and the SE slot gets its own source on the one object, so stopping one
		// track leaves the others alone.
		audio.AudioSource_BGM_taki = sound.AddComponent<AudioSource> ();
		audio.AudioSource_BGM_nami = sound.AddComponent<AudioSource> ();
		audio.AudioSource_BGM_honoo = sound.AddComponent<AudioSource> ();
		audio.AudioSource_BGM_kaze = sound.AddComponent<AudioSource> ();
		audio.AudioSource_BGM_mati = sound.AddComponent<AudioSource> ();
		audio.AudioSource_SE = sound.AddComponent<AudioSource> ();
		// Fifteen placeholder clips named se0 to se14, so any index from 0 to 14 finds a clip.
		audio.clip = new AudioClip [15];
		for (int i = 0; i < audio.clip.Length; i++) {
			audio.clip [i] = new AudioClip { name = "se" + i };
		}

		new GameObject ("AdMobManager").AddComponent<AdMobManager> ();

		GameObject splash = new GameObject ("Splash");
		splash.AddComponent<Image> ();
		Splash fade = splash.AddComponent<Splash> ();
		fade.secondsIN = 1;
		fade.delay = 1;
		fade.secondsOUT = 1;
		// The splash fades in for 1 s, holds for 1 s, fades out for 1 s, then loads Title.
		fade.sceneName = "Title";
	}

	static void BuildTitle ()
	{
		GameObject background = new GameObject ("Background");
		// Each background script is pointed at its own object.
		background.AddComponent<Background> ().obj = background;
		GameObject cloud = new GameObject ("Cloud");
		cloud.AddComponent<Background2> ().obj = cloud;

		Title title = new GameObject ("Title").AddComponent<Title> ();
		title.ContinueBtn = Child (title.gameObject, "Continue");
		// The Title scene's fade-out leads into Main.
		title.fadeout = FadeOut ("Main");
	}

	static void BuildMain ()
	{
		GameObject bar = new GameObject ("Item");
		Item item = bar.AddComponent<Item> ();
		Inspect (item);
		for (int i = 0; i < 5; i++) {
			GameObject icon = Child (bar, "icon" + i);
			// Tagged so that a search by the "icon" tag finds all five slots.
			icon.tag = "icon";
			icon.AddComponent<Image> ();
			// Each slot holds two Images: one on the slot itself and one on its child named
			// "Image".
			Child (icon, "Image").AddComponent<Image> ();
		}

		// Empty roots that exist only under these names.
		new GameObject ("stage");
		new GameObject ("About");

		GameObject text = new GameObject ("Message");
		// Set before Inspect(window) runs, so the window's Message fields point at this object.
		message = text.AddComponent<Message> ();
		message.message = text;
		message.messageText = Child (text, "Text").AddComponent<Text> ();
		// Deactivated while the scene is still being built, so Message's Awake waits until the
		// object is next set active.
		text.SetActive (false);

		SystemWindow window = new GameObject ("SystemWindow").AddComponent<SystemWindow> ();
		window.system = Child (window.gameObject, "system");
		window.system.SetActive (false);
		window.howplay = Child (window.gameObject, "howplay");
		window.howplay.SetActive (false);
		window.language_bg = Child (window.gameObject, "language_bg").AddComponent<Image> ();
		window.se_bg = Child (window.gameObject, "se_bg").AddComponent<Image> ();
		window.slider = Child (window.gameObject, "slider").AddComponent<Slider> ();
		Inspect (window);

		new GameObject ("Move").AddComponent<Move> ();

		GameObject fadeIn = new GameObject ("FadeIn");
		fadeIn.AddComponent<Image> ();
		fadeIn.AddComponent<FadeInScreen> ().speed = 1;
		// The return value is not needed; the fade-out object is built just to exist in the scene
		// and lead to Ending.
		FadeOut ("Ending");
	}

	static void BuildEnding ()
	{
		GameObject animation = new GameObject ("Ending");
		Ending ending = animation.AddComponent<Ending> ();
		ending.image = animation.AddComponent<Image> ();
		// Five blank sprites named ending0 to ending4.
		ending.sprites = new Sprite [5];
		for (int i = 0; i < ending.sprites.Length; i++) {
			ending.sprites [i] = Blank ("ending" + i);
		}
		// The fade-out screens chain the scenes: Ending leads to End, and End leads back to Title.
		FadeOut ("End");
	}

	static void BuildEnd ()
	{
		new GameObject ("End").AddComponent<End> ();
		FadeOut ("Title");
	}

	static void BuildAbout (GameObject root, int number)
	{
		// The root is the clone that Instantiate makes. The number comes from Register's copy of
		// the loop index, so Item7 gets "Item 7".
		About about = root.AddComponent<About> ();
		about.japanese = "アイテム" + number;
		about.english = "Item " + number;
		about.obj = Child (root, "AboutBG");
		// The child path AboutBG/itemname is where a Text is found from this root.
		Child (about.obj, "itemname").AddComponent<Text> ();
	}


	/// <summary>
	/// A scene object holding an Image and a FadeOutScreen set to speed 1, which leads to
	/// sceneName.
	/// </summary>
	static FadeOutScreen FadeOut (string sceneName)
	{
		GameObject screen = new GameObject ("FadeOut");
		screen.AddComponent<Image> ();
		FadeOutScreen fade = screen.AddComponent<FadeOutScreen> ();
		fade.speed = 1;
		fade.sceneName = sceneName;
		return fade;
	}

	static GameObject Child (GameObject parent, string name)
	{
		GameObject child = new GameObject (name);
		// Parenting calls Player.Wake, but during a build that call waits, so no Awake runs
		// part-way through.
		child.transform.SetParent (parent.transform);
		return child;
	}

	static Sprite Blank (string name)
	{
		return new Sprite { name = name };
	}


	// A view prefab: its root holds an Image, MoveMethod and the view's script. A string part is a
	// child for the script's field of that name; the other parts are further building steps.
	static void View (string name, Type type, params object[] parts)
	{
		// Registered under "gameScenes/" plus the view name, so loading that path builds a fresh
		// copy of the view on each Instantiate.
		Player.prefabs ["gameScenes/" + name] = root => {
			root.AddComponent<Image> ();
			root.AddComponent<MoveMethod> ();
			// A null type leaves script null, and Part then binds nothing.
			script = type == null ? null : root.AddComponent (type);
			foreach (object part in parts) {
				if (part is string) {
					Part (root, (string) part);
				}
				else {
					((Action<GameObject>) part) (root);
				}
			}
			if (script != null) {
				// Runs last, so Inspect sees every field that the parts and Set steps have filled.
				Inspect (script);
			}
		};
	}

	// Inspector values left to fill: a Message field points at Main's Message, and missing art is a
	// blank sprite named after its field.
	static void Inspect (Component component)
	{
		// Looks at public fields only, since GetFields is called without binding flags.
		foreach (FieldInfo field in component.GetType ().GetFields ()) {
			if (field.FieldType == typeof (Message)) {
				field.SetValue (component, message);
			}
			else if (field.FieldType == typeof (Sprite) && field.GetValue (component) == null) {
				field.SetValue (component, Blank (field.Name));
			}
		}
	}

	// A child; the script's field of the same name gets the child, its component of the field's
	// type, or one more item when the field is an array.
	static GameObject Part (GameObject root, string name)
	{
		GameObject child = Child (root, name);
		// Only public fields match, so a child whose name matches no field is left as a plain
		// child.
		FieldInfo field = script == null ? null : script.GetType ().GetField (name);
		if (field != null) {
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType () : field.FieldType;
			// A GameObject field gets the child itself. A field of any other type gets a new
			// component of that type added to the child; a Text field, for example, gets a Text.
			object value = type == typeof (GameObject) ? child : child.AddComponent (type);
			if (field.FieldType.IsArray) {
				// The array is never null here, because adding the script filled its null public
				// arrays with empty ones. With two items already present, a new array of three is
				// made and the child goes in at index 2.
				Array items = (Array) field.GetValue (script);
				Array more = Array.CreateInstance (type, items.Length + 1);
				items.CopyTo (more, 0);
				more.SetValue (value, items.Length);
				value = more;
			}
			field.SetValue (script, value);
		}
		return child;
	}

	// A flip-book or fade: a child with an Image and its own script.
	static Action<GameObject> Flip<T> (string name, Action<T> inspector = null) where T : Component
	{
		return root => {
			// Part binds the child to the script's field first; the Image and the T are then added
			// to that same child.
			GameObject child = Part (root, name);
			child.AddComponent<Image> ();
			T flip = child.AddComponent<T> ();
			Inspect (flip);
			if (inspector != null) {
				// The optional inspector step sets values on the T it was given, before the
				// frame's first Start.
				inspector (flip);
			}
		};
	}

	static Action<GameObject> Lever<T> (string name) where T : Component
	{
		return root => {
			GameObject child = Part (root, name);
			// A lever is a child carrying a Slider and the lever's own script T.
			child.AddComponent<Slider> ();
			child.AddComponent<T> ();
		};
	}

	static Action<GameObject> Set<T> (Action<T> inspector) where T : Component
	{
		// Runs on the root's first component of type T, which is the view's script when T matches
		// the view's type.
		return root => inspector (root.GetComponent<T> ());
	}
}
