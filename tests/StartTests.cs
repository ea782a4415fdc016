/*
 * Boots the game and checks the title flow: managers persist through scene loads without
 * duplicates, a new game clears state left in Global, and continue restores a saved game after a
 * restart that keeps the PlayerPrefs file.
 */
using UnityEngine;
using Xunit;

// Boot, new game, continue.
public class StartTests {

	[Fact]
	public void BootFadesToTitleAndKeepsOneOfEachManager ()
	{
		string output = Game.Boot ();
		Assert.Contains ("[ads] interstitial ca-app-pub-0000000000000000/1111111111 loaded", output);
		Assert.NotNull (Game.Find<Title> ());
		Global global = Global.instance;
		Game.Play ("Title.OnStartBtn", "wait 3");
		Assert.NotNull (Game.Find<Item> ());
		// The same Global survives the load of scene1, and afterwards one Global, one AudioManager
		// and one AdMobManager exist.
		Assert.Same (global, Global.instance);
		Assert.Single (Object.FindObjectsOfType (typeof (Global)));
		Assert.Single (Object.FindObjectsOfType (typeof (AudioManager)));
		Assert.Single (Object.FindObjectsOfType (typeof (AdMobManager)));
	}

	[Fact]
	public void NewGameStartsAtSceneOneWithNothingHeld ()
	{
		Game.Boot ();
		Assert.False (Game.Find<Title> ().ContinueBtn.activeSelf);
		// left over from a game played before
		Global.instance.po6 = true;
		Global.instance.status [3] = "got";
		// Starting a new game is expected to reset po6 and item statuses and empty every slot.
		string output = Game.Play ("Title.OnStartBtn", "wait 3");
		Assert.Contains ("SmartBanner loaded", output);
		Assert.Equal ("scene1", Game.View);
		Assert.NotNull (Game.Find<Scene1> ());
		Assert.Equal ("-1 -1 -1 -1 -1", Game.Positions);
		Assert.False (Global.instance.po6);
		Assert.Equal ("", Global.instance.status [3]);
	}

	[Fact]
	public void ContinueRestoresViewItemsFlagsAndDigitsAfterRestart ()
	{
		// every change of view saves, so the game survives a start that never quit
		Game.NewGame ("Scene1.OnGetItem5", "MoveMethod.GotoScene3", "Scene3.TakiHandle", "MoveMethod.GotoAna4", "Ana.Onpass1 0", "MoveMethod.GotoAna4");
		// fresh: false keeps the PlayerPrefs file the first game wrote.
		Game.Boot (fresh: false);
		Assert.True (Game.Find<Title> ().ContinueBtn.activeSelf);
		Game.Play ("Title.OnLoadBtn", "wait 3");
		// GotoAna4 lands on ana3 while po9 is unset, so ana3 is the saved view; the single press
		// on digit 0 comes back as 1.
		Assert.Equal ("ana3", Game.View);
		Assert.Equal ("5 -1 -1 -1 -1", Game.Positions);
		Assert.Equal ("got", Global.instance.status [5]);
		Assert.True (Global.instance.ta2);
		Assert.Equal (1, Global.instance.pass1 [0]);
		Assert.Equal ("1", Game.Find<Ana> ().pass1_text [0].text);
	}
}
