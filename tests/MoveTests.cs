/*
 * Moves between views through MoveMethod's methods and Move.OnMove and checks the view in
 * presentScene, the area music that plays, and the gates that send the player elsewhere until a
 * flag is set or an item is used or selected.
 */
using System.Collections.Generic;
using System.Reflection;
using Xunit;

// Moving between views, their music and their gates.
public class MoveTests {

	/// <summary>
	/// Runs one MoveMethod method as a typed line and returns the view it leaves.
	/// </summary>
	static string Go (string method)
	{
		Game.Play ("MoveMethod." + method);
		return Game.View;
	}

	[Fact]
	public void ViewsChangeWithTheirAreaMusic ()
	{
		Game.NewGame ();
		AudioManager audio = AudioManager.instance;
		Assert.True (audio.AudioSource_BGM_kaze.isPlaying);
		Assert.Equal ("scene2", Go ("GotoScene2"));
		Assert.True (audio.AudioSource_BGM_nami.isPlaying);
		Assert.False (audio.AudioSource_BGM_kaze.isPlaying);
		Assert.Equal ("scene1", Go ("GotoScene1"));
		Assert.False (audio.AudioSource_BGM_nami.isPlaying);
		Assert.Equal ("scene3", Go ("GotoScene3"));
		Assert.True (audio.AudioSource_BGM_taki.isPlaying);
		// ta2 opens the way to ana; without it GotoAna stays where it is.
		Global.instance.ta2 = true;
		Assert.Equal ("ana", Go ("GotoAna"));
		Assert.True (audio.AudioSource_BGM_honoo.isPlaying);
		Assert.Equal ("naka", Go ("GotoNaka"));
		Assert.True (audio.AudioSource_BGM_mati.isPlaying);
		Assert.False (audio.AudioSource_BGM_kaze.isPlaying);
		Assert.Equal ("koya1", Go ("GotoKoya1"));
		Assert.False (audio.AudioSource_BGM_mati.isPlaying);
	}

	[Fact]
	public void EveryViewThatMoveMethodNamesOpens ()
	{
		Game.NewGame ("Item.OnGet2 4");
		HashSet<string> views = new HashSet<string> ();
		string output = "";
		// Two passes over every public instance method MoveMethod declares: first with the gates
		// shut, then with every gate flag set, items 3, 8 and 12 used and item 4 selected, so
		// closed and open targets together come to 62 distinct views.
		foreach (bool open in new [] { false, true }) {
			if (open) {
				Global global = Global.instance;
				global.po1 = global.ta1 = global.ta2 = global.po6 = global.po7 = global.po9 = global.po10 = global.ta4 = true;
				global.status [3] = global.status [8] = global.status [12] = "used";
				Game.Play ("Item.OnClickIcon icon0");
			}
			foreach (MethodInfo method in typeof (MoveMethod).GetMethods (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				output += Game.Play ("MoveMethod." + method.Name);
				views.Add (Game.View);
			}
		}
		Assert.DoesNotContain ("[error]", output);
		Assert.Equal (62, views.Count);
	}

	[Fact]
	public void UnknownViewLogsItsErrorAndKeepsTheView ()
	{
		Game.NewGame ();
		// An unknown prefab name logs an error and leaves both the view name and the Scene1 object
		// in place.
		string output = Game.Play ("Move.OnMove nowhere");
		Assert.Contains ("[error] nowhere : ゲームシーンのプレハブが見つかりません", output);
		Assert.Equal ("scene1", Game.View);
		Assert.NotNull (Game.Find<Scene1> ());
	}

	[Fact]
	public void GatesOpenOnlyWithTheirFlagsOrItems ()
	{
		Game.NewGame ();
		Global global = Global.instance;
		// Each gate is tried before and after its condition: a shut gate keeps the current view or
		// lands on another one, e.g. GotoWakabox2 gives wakabox4 until po1 is set.
		Assert.Equal ("wakabox4", Go ("GotoWakabox2"));
		global.po1 = true;
		Assert.Equal ("wakabox2", Go ("GotoWakabox2"));
		Assert.Equal ("wakabox2", Go ("GotoHasi1"));
		global.ta1 = true;
		Assert.Equal ("hasi1", Go ("GotoHasi1"));
		// Holding item 4 is not enough for hasi2; it must be selected.
		Game.Play ("Item.OnGet2 4");
		Assert.Equal ("hasi1", Go ("GotoHasi2"));
		Game.Play ("Item.OnClickIcon icon0");
		Assert.Equal ("hasi2", Go ("GotoHasi2"));
		Assert.Equal ("hasi2", Go ("GotoAna"));
		global.ta2 = true;
		Assert.Equal ("ana", Go ("GotoAna"));
		// Before po9, GotoAna6 stays on ana and GotoAna4 goes to ana3.
		Assert.Equal ("ana", Go ("GotoAna6"));
		Assert.Equal ("ana3", Go ("GotoAna4"));
		global.po9 = true;
		Assert.Equal ("ana6", Go ("GotoAna6"));
		Assert.Equal ("ana4", Go ("GotoAna4"));
		Assert.Equal ("cornbox2", Go ("GotoCornbox1"));
		global.po7 = true;
		Assert.Equal ("cornbox1", Go ("GotoCornbox1"));
		Assert.Equal ("cornbox1", Go ("GotoHosi"));
		global.status [3] = "used";
		Assert.Equal ("hosi", Go ("GotoHosi"));
		Assert.Equal ("hosi", Go ("GotoYagura2"));
		global.status [12] = "used";
		Assert.Equal ("yagura2", Go ("GotoYagura2"));
		Assert.Equal ("treepoch3", Go ("GotoTreepoch1"));
		global.po6 = true;
		Assert.Equal ("treepoch1", Go ("GotoTreepoch1"));
		Assert.Equal ("koya4", Go ("GotoKoya3"));
		global.po10 = true;
		Assert.Equal ("koya3", Go ("GotoKoya3"));
		Assert.Equal ("kinobox", Go ("GotoKinobox"));
		global.ta4 = true;
		Assert.Equal ("kinobz2", Go ("GotoKinobox"));
	}
}
