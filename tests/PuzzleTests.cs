/*
 * Plays each area's puzzle from a new game and checks its outcome through flags, item status, the
 * bar's slots, the view and the message text; waits check each chain's timed view changes and
 * delayed item gifts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The areas of the island and their puzzles.
public class PuzzleTests {

	static string Shown {
		get { return Game.Find<Message> ().messageText.text; }
	}

	static string[] Status {
		get { return Global.instance.status; }
	}

	[Fact]
	public void RiverHandleTurnsAndBridgeTakesItems ()
	{
		// Item 0 from scene6 is selected and used on the scene2 handle, which removes handb.
		Game.NewGame ("MoveMethod.GotoScene6", "Scene6.OnGetItem0", "MoveMethod.GotoScene2", "Item.OnClickIcon icon0", "Scene2.OnUseItem0");
		Assert.Equal ("used", Status [0]);
		Assert.False (Game.Find<Scene2> ().handb);
		// Turning the handle sets ta1 and shows hasikaiten, which gives way to hasi after 2 s.
		Game.Play ("Scene2.HndOn");
		Assert.True (Global.instance.ta1);
		Assert.Equal ("hasikaiten", Game.View);
		Game.Play ("wait 2");
		Assert.Equal ("hasi", Game.View);
		Assert.False (Game.Find<Scene2> ().handa);

		// Item 7, selected in slot 1, is used on the bridge; half a second later item 8 is got and
		// takes that slot, and item 4 used there sets ta3 and moves to hasi2.
		Game.Play ("Scene2.OnGetItem4", "Item.OnGet2 7", "MoveMethod.GotoHasi1", "Item.OnClickIcon icon1", "Scene2.OnHasi");
		Assert.Equal ("used", Status [7]);
		Game.Play ("wait 0.5");
		Assert.Equal ("got", Status [8]);
		Assert.Equal ("4 8 -1 -1 -1", Game.Positions);
		Game.Play ("Item.OnClickIcon icon0", "Scene2.OnHasi");
		Assert.True (Global.instance.ta3);
		Assert.Equal ("hasi2", Game.View);
	}

	[Fact]
	public void WaterfallHandleBoxHoleAndItems ()
	{
		Game.NewGame ("SystemWindow.OnEng", "Scene1.OnGetItem5", "MoveMethod.GotoScene3");
		Scene3 scene = Game.Find<Scene3> ();
		AudioSource taki = AudioManager.instance.AudioSource_BGM_taki;
		Assert.True (taki.isPlaying);
		// TakiHandle toggles ta2, the taki music and the rotation of obj, which lands at once on
		// the expected angle; the second call undoes the first.
		Game.Play ("Scene3.TakiHandle");
		Assert.True (Global.instance.ta2);
		Assert.False (taki.isPlaying);
		Assert.Equal (-89f, scene.obj.transform.localEulerAngles.z);
		Game.Play ("MoveMethod.GotoScene3");
		Assert.False (Game.Find<Scene3> ().doutaki.activeSelf);
		Game.Play ("Scene3.TakiHandle");
		Assert.False (Global.instance.ta2);
		Assert.True (taki.isPlaying);
		Assert.Equal (90f, Game.Find<Scene3> ().obj.transform.localEulerAngles.z);

		// Without a key OpenKey only shows the locked message; item 5 used on the hole removes
		// douana, and item 6 picked there opens the box on the next OpenKey, after which the box
		// stays open.
		Game.Play ("Scene3.OpenKey");
		Assert.Equal ("It is locked.", Shown);
		Assert.Equal ("scene3", Game.View);
		Game.Play ("Item.OnClickIcon icon0", "Scene3.OnUseItem5");
		Assert.Equal ("used", Status [5]);
		Assert.False (Game.Find<Scene3> ().douana);
		Game.Play ("Scene3.OnGetItem6", "Item.OnClickIcon icon0", "Scene3.OpenKey");
		Assert.Equal ("used", Status [6]);
		Assert.Equal ("douboxopen", Game.View);
		Game.Play ("MoveMethod.GotoScene3", "Scene3.OpenKey");
		Assert.Equal ("douboxopen", Game.View);

		// Item 7 used here also yields item 8 after half a second.
		Game.Play ("Item.OnGet2 7", "Item.OnClickIcon icon0", "Scene3.OnUseItem7", "wait 0.5");
		Assert.Equal ("used", Status [7]);
		Assert.Equal ("got", Status [8]);
	}

	[Fact]
	public void MemoGoesUpAndDownAndItemsArePicked ()
	{
		Game.NewGame ("MoveMethod.GotoScene4");
		Scene4 scene = Game.Find<Scene4> ();
		Assert.False (scene.memoup.activeSelf);
		Assert.True (scene.memo.activeSelf);
		Game.Play ("Scene4.MemoUP");
		Assert.True (scene.memoup.activeSelf);
		Game.Play ("Scene4.MemoDown");
		Assert.False (scene.memoup.activeSelf);
		Game.Play ("Scene4.OnGetItem14", "Scene4.OnGetItem15");
		Assert.Equal ("14 15 -1 -1 -1", Game.Positions);
	}

	[Fact]
	public void ScissorsCutTheVine ()
	{
		// Item 3 is in slot 1 when selected; using it on the vine shows hasami and, after 1 s,
		// removes both, leaving item 1 alone in the bar.
		Game.NewGame ("MoveMethod.GotoScene5", "Scene5.OnGetItem1", "Scene5.OnGetItem3", "Item.OnClickIcon icon1", "Scene5.OnUseItem3");
		Scene5 scene = Game.Find<Scene5> ();
		Assert.Equal ("1 -1 -1 -1 -1", Game.Positions);
		Assert.True (scene.hasami.activeSelf);
		Assert.True (scene.turu);
		Game.Play ("wait 1");
		Assert.False (scene.turu);
		Assert.False (scene.hasami);
		Game.Play ("MoveMethod.GotoHosi");
		Assert.Equal ("hosi", Game.View);
	}

	[Fact]
	public void ThreeButtonLockOpensTreepochAndLadderGoesUp ()
	{
		// Before po6 the move lands on treepoch3, where the lock is.
		Game.NewGame ("MoveMethod.GotoTreepoch1");
		Assert.Equal ("treepoch3", Game.View);
		Game.Code ("Scene6", "abcbacb");
		Assert.True (Global.instance.po6);
		Assert.Equal ("treepoch1", Game.View);

		Game.Play ("MoveMethod.GotoScene6", "Scene6.OnGetItem0", "Item.OnGet2 12", "Item.OnClickIcon icon1", "Scene6.OnUseItem12");
		Assert.Equal ("got", Status [0]);
		Assert.Equal ("used", Status [12]);
		Assert.False (Game.Find<Scene6> ().yaguraa);
		Assert.False (Game.Find<Scene6> ().yagurab);
	}

	[Fact]
	public void CabinOpensWithItsKeyAndFourButtonLockNeedsTa6 ()
	{
		Game.NewGame ("SystemWindow.OnEng", "MoveMethod.GotoScene7", "Scene7.OpenKoya");
		Scene7 scene = Game.Find<Scene7> ();
		Assert.Equal ("It is locked.", Shown);
		Assert.False (scene.koyakai.activeSelf);
		Game.Play ("Item.OnGet2 10", "Item.OnClickIcon icon0", "Scene7.OpenKoya");
		Assert.Equal ("used", Status [10]);
		Assert.True (scene.koyakai.activeSelf);
		Game.Play ("Scene7.CloseKoya", "Scene7.OpenKoya");
		Assert.True (scene.koyakai.activeSelf);
		Game.Play ("Scene7.OnGetItem3", "Scene7.OnGetItem16", "Scene7.OnGetItem17");
		Assert.Equal ("3 16 17 -1 -1", Game.Positions);

		// The first entry fails and stays on koya4; after a visit to kateopen the same code sets
		// po10 and shows koya3.
		Game.Play ("MoveMethod.GotoKoya3");
		Game.Code ("Scene7", "dacbdb");
		Assert.False (Global.instance.po10);
		Assert.Equal ("koya4", Game.View);
		Game.Play ("MoveMethod.GotoKateopen", "MoveMethod.GotoKoya3");
		Game.Code ("Scene7", "dacbdb");
		Assert.True (Global.instance.po10);
		Assert.Equal ("koya3", Game.View);
	}

	[Fact]
	public void PalmTreeChainGivesItem12 ()
	{
		// With item 9 selected the palm only shows a message; item 11 starts a chain stepping
		// yasi2, yasi2a and yasi3 every 0.8 s, then 1 s later gives item 12, returns to scene8 and
		// removes yasi1a.
		Game.NewGame ("SystemWindow.OnEng", "MoveMethod.GotoScene8", "Item.OnGet2 9", "Item.OnClickIcon icon0", "Scene8.OnUseItem11");
		Assert.Equal ("Nothing happens", Shown);
		Game.Play ("Item.OnGet2 11", "Item.OnClickIcon icon1", "Scene8.OnUseItem11");
		Assert.Equal ("used", Status [11]);
		Game.Play ("wait 0.8");
		Assert.Equal ("yasi2", Game.View);
		Game.Play ("wait 0.8");
		Assert.Equal ("yasi2a", Game.View);
		Game.Play ("wait 0.8");
		Assert.Equal ("yasi3", Game.View);
		Game.Play ("wait 1");
		Assert.Equal ("got", Status [12]);
		Assert.Equal ("scene8", Game.View);
		Assert.False (Game.Find<Scene8> ().yasi1a);
	}

	[Fact]
	public void StarLockOpensHosi1AndDusterClearsIt ()
	{
		Game.NewGame ("Move.OnMove hosi");
		Assert.False (Game.Find<Hosi> ().hosiopen.activeSelf);
		// The star code sets po8, shows hosi1 and activates hosiopen; item 9 used there removes
		// hosia, and item 10 takes the slot item 9 left.
		Game.Code ("Hosi", "adbca");
		Assert.True (Global.instance.po8);
		Assert.Equal ("hosi1", Game.View);
		Assert.True (Game.Find<Hosi> ().hosiopen.activeSelf);
		Game.Play ("Item.OnGet2 9", "Item.OnClickIcon icon0", "Hosi.OnUseItem9", "Hosi.OnGetItem10");
		Assert.Equal ("used", Status [9]);
		Assert.False (Game.Find<Hosi> ().hosia);
		Assert.Equal ("10 -1 -1 -1 -1", Game.Positions);
	}

	[Fact]
	public void CaveFireGoesOutAndItemsOneAndTwoTrade ()
	{
		// Item 1 is picked at scene5, and TakiHandle sets the ta2 the ana gate needs.
		Game.NewGame ("MoveMethod.GotoScene5", "Scene5.OnGetItem1", "MoveMethod.GotoScene3", "Scene3.TakiHandle", "MoveMethod.GotoAna");
		AudioSource honoo = AudioManager.instance.AudioSource_BGM_honoo;
		Assert.True (honoo.isPlaying);
		Assert.True (Game.Find<Ana> ().ana1);
		Game.Play ("Item.OnGet2 8", "Item.OnClickIcon icon1", "Ana.OnUseItem8");
		Assert.False (honoo.isPlaying);
		Assert.False (Game.Find<Ana> ().ana1);
		Assert.Equal ("used", Status [8]);
		// Inside ana the bar reads item 2 in slot 1 with slot 0 empty; at scene3 it reads item 1
		// in slot 0, and the swap repeats on return while the fire stays out.
		Assert.Equal ("-1 2 -1 -1 -1", Game.Positions);
		Game.Play ("MoveMethod.GotoScene3");
		Assert.Equal ("1 -1 -1 -1 -1", Game.Positions);
		Game.Play ("MoveMethod.GotoAna");
		Assert.Equal ("-1 2 -1 -1 -1", Game.Positions);
		Assert.False (honoo.isPlaying);
	}

	[Fact]
	public void FourDigitLockOpensWith4155 ()
	{
		Game.NewGame ("Item.OnGet2 1", "Move.OnMove ana3");
		// Presses per digit: four on 0, one on 1, five on 2 and five on 3, turning all zeros into
		// 4 1 5 5.
		foreach (int i in new [] { 0, 0, 0, 0, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3 }) {
			Game.Play ("Ana.Onpass1 " + i);
		}
		Assert.Equal ("4 1 5 5", string.Join (" ", Game.Find<Ana> ().pass1_text.Select (text => text.text)));
		Game.Play ("Ana.Onpass1enter");
		Assert.True (Global.instance.po9);
		// Item 2 ends used even though only item 1 was taken here.
		Assert.Equal ("used", Status [1]);
		Assert.Equal ("used", Status [2]);
		Game.Play ("wait 0.8");
		Assert.Equal ("ana6", Game.View);
		Game.Play ("wait 0.4");
		Assert.Equal ("ana4", Game.View);
	}

	[Fact]
	public void LeversOpenWakabox2 ()
	{
		// slider1 is never moved and keeps its starting value, which this combination needs.
		Game.NewGame ("Item.OnGet2 4", "Move.OnMove wakabox4", "Reba2.slider2.value 4", "Reba3.slider3.value 2", "Reba4.slider4.value 3", "Global.ta3 true", "Reba.OnReba");
		Assert.True (Global.instance.po1);
		Assert.Equal ("used", Status [4]);
		Game.Play ("wait 0.5");
		Assert.Equal ("wakabox2", Game.View);
	}

	[Fact]
	public void TenSwitchesOpenCornbox1 ()
	{
		// ta5 ends up set along the way, yet sw1 on blocks the box; turning it off opens it.
		Game.NewGame ("MoveMethod.GotoCorn", "MoveMethod.GotoCornbox1", "Cornbox.OnSw2", "Cornbox.OnSw3", "Cornbox.OnSw7", "Cornbox.OnSw9", "Cornbox.OnSw10", "Cornbox.OnSw1", "Cornbox.OnEnter");
		Assert.True (Global.instance.ta5);
		Assert.True (Game.Find<Cornbox> ().sw1.activeSelf);
		Assert.False (Global.instance.po7);
		Game.Play ("Cornbox.OffSw1", "Cornbox.OnEnter");
		Assert.True (Global.instance.po7);
		Assert.Equal ("cornbox1", Game.View);
	}

	[Fact]
	public void FiveKnobsTakeItems13To17InAnyOrder ()
	{
		// Items 13 to 17 sit in slots 0 to 4; before ta4 NoGetItem only shows a message.
		Game.NewGame ("SystemWindow.OnEng", "Item.OnGet2 13", "Item.OnGet2 14", "Item.OnGet2 15", "Item.OnGet2 16", "Item.OnGet2 17", "MoveMethod.GotoKinobox", "Kinobox.NoGetItem");
		Assert.Equal ("I can not take it yet.", Shown);
		// Four knobs take items in an order unlike their numbers, and ta4 stays false until the
		// fifth, while a used knob stays removed after leaving and returning.
		Game.Play ("Item.OnClickIcon icon0", "Kinobox.OnUseKinob3", "Item.OnClickIcon icon1", "Kinobox.OnUseKinob1", "Item.OnClickIcon icon2", "Kinobox.OnUseKinob5", "Item.OnClickIcon icon3", "Kinobox.OnUseKinob2");
		Assert.False (Global.instance.ta4);
		Game.Play ("MoveMethod.GotoKinoboxa", "MoveMethod.GotoKinobox");
		Assert.False (Game.Find<Kinobox> ().kinob3);
		Game.Play ("Item.OnClickIcon icon4", "Kinobox.OnUseKinob4");
		Assert.True (Global.instance.ta4);
		Game.Play ("wait 0.8");
		Assert.Equal ("kinobz", Game.View);
		Game.Play ("wait 0.8");
		Assert.Equal ("kinobz2", Game.View);

		Game.Play ("Kinobox.OnGetItem11");
		Assert.Equal ("11 -1 -1 -1 -1", Game.Positions);
		Game.Play ("MoveMethod.GotoKinobox");
		Assert.Equal ("kinobz2", Game.View);
		Assert.False (Game.Find<Kinobox> ().item11);
	}

	[Fact]
	public void CodeLockFillsClearsFailsAndOpensHeri ()
	{
		Game.NewGame ("Move.OnMove yagura5", "Yagura.numBtn 1", "Yagura.numBtn 4");
		UnityEngine.UI.Text number = Game.Find<Yagura> ().numText;
		// Digits not yet entered show as *, and btnc clears all five.
		Assert.Equal ("14***", number.text);
		Game.Play ("Yagura.btnc");
		Assert.Equal ("*****", number.text);
		Game.Play ("Yagura.numBtn 5", "Yagura.numBtn 4", "Yagura.numBtn 3", "Yagura.numBtn 2", "Yagura.numBtn 1", "Yagura.btnE");
		Assert.Equal ("ERROR", number.text);
		// A wrong code shows ERROR without blocking a later right one, which stops the kaze music
		// and moves to heri after 0.8 s.
		Game.Play ("Yagura.numBtn 1", "Yagura.numBtn 4", "Yagura.numBtn 2", "Yagura.numBtn 3", "Yagura.numBtn 5", "Yagura.btnE");
		Assert.Equal ("OK", number.text);
		Assert.False (AudioManager.instance.AudioSource_BGM_kaze.isPlaying);
		Game.Play ("wait 0.8");
		Assert.Equal ("heri", Game.View);
	}
}
