/*
 * Exercises the five-slot item bar: Game.Positions lists the item number in each slot, -1 for an
 * empty one, and status holds each item's state as got or used. The tests pick, select, describe,
 * join and use items and check the slots, icon frames and the description popups named
 * Item<n>(Clone).
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The inventory bar, the description popup and messages.
public class InventoryTests {

	/// <summary>
	/// The sprite of the slot's own Image, which carries the selected or not-selected frame; the
	/// item picture sits on its child named Image.
	/// </summary>
	static Sprite Frame (string icon)
	{
		return GameObject.Find (icon).GetComponent<Image> ().sprite;
	}

	[Fact]
	public void ItemsArePickedSelectedDescribedAndUsed ()
	{
		Game.NewGame ("Scene1.OnGetItem5", "Scene1.OnGetItem13");
		Item item = Game.Find<Item> ();
		Assert.Equal ("5 13 -1 -1 -1", Game.Positions);
		Assert.Equal ("got", Global.instance.status [13]);
		Assert.False (Game.Find<Scene1> ().item13);
		Assert.Equal ("icons/icon13", GameObject.Find ("icon1").transform.Find ("Image").GetComponent<Image> ().sprite.name);
		Assert.NotNull (GameObject.Find ("Item13(Clone)"));

		// Two closes, one for each description the two pickups opened, before the first click on
		// icon1 selects item 13.
		Game.Play ("About.OnClose", "About.OnClose", "Item.OnClickIcon icon1");
		Assert.Equal (13, item.selected);
		Assert.Equal ("selectedImage", Frame ("icon1").name);
		Game.Play ("Item.OnDeselect");
		Assert.Equal (-1, item.selected);
		Assert.Equal ("notSelectedImage", Frame ("icon1").name);

		Game.Play ("Item.OnClickIcon icon0", "Item.OnClickAboutButton");
		Assert.NotNull (GameObject.Find ("Item5(Clone)"));
		Game.Play ("Item.OnChangeIconImage 5 icon99");
		Assert.Equal ("icons/icon99", GameObject.Find ("icon0").transform.Find ("Image").GetComponent<Image> ().sprite.name);
		// Using item 5 empties slot 0 without shifting item 13 left and removes that slot's icon
		// object.
		Game.Play ("Item.OnUse 5");
		Assert.Equal ("used", Global.instance.status [5]);
		Assert.Equal ("-1 13 -1 -1 -1", Game.Positions);
		Assert.Null (GameObject.Find ("icon0"));
	}

	[Fact]
	public void BarRulesFullBarWrongNumbersAndClicks ()
	{
		Game.NewGame ("Item.OnGet2 0", "Item.OnGet2 1", "Item.OnGet2 2", "Item.OnGet2 3", "Item.OnGet2 4", "Item.OnGet2 6");
		Item item = Game.Find<Item> ();
		// a sixth item is marked got but finds no slot
		Assert.Equal ("0 1 2 3 4", Game.Positions);
		Assert.Equal ("got", Global.instance.status [6]);

		string output = Game.Play ("Item.OnGet 18", "Item.OnGet2 18", "Item.OnUse 18");
		// Taking, forced taking and using item 18 each log one wrong-number error, three in all,
		// and leave the bar as it was.
		Assert.Equal (3, Regex.Matches (output, @"\[error\] .*アイテム番号が間違っています").Count);
		Assert.Equal ("0 1 2 3 4", Game.Positions);

		// clicking another icon moves the selection; a second click opens the description
		Game.Play ("Item.OnClickIcon icon0", "Item.OnClickIcon icon1");
		Assert.Equal (1, item.selected);
		Assert.Equal ("notSelectedImage", Frame ("icon0").name);
		Assert.Null (GameObject.Find ("Item1(Clone)"));
		Game.Play ("Item.OnClickIcon icon1");
		Assert.NotNull (GameObject.Find ("Item1(Clone)"));
		Assert.Equal (1, item.selected);
	}

	[Fact]
	public void DescriptionShowsTheNameInTheChosenLanguageAndJoinsItems ()
	{
		Game.NewGame ("SystemWindow.OnEng", "Scene1.OnGetItem5");
		Text name = GameObject.Find ("Item5(Clone)").transform.Find ("AboutBG/itemname").GetComponent<Text> ();
		Assert.Equal ("Item 5", name.text);
		Game.Play ("SystemWindow.OnJpn");
		Assert.Equal ("アイテム5", name.text);
		Game.Play ("About.OnClose");
		Assert.Null (GameObject.Find ("Item5(Clone)"));

		// Items 7 and 8 land in slots 1 and 2; two clicks on icon1 open item 7's description, and
		// using it there joins both into item 9, which takes slot 1 and leaves slot 2 empty.
		Game.Play ("Item.OnGet2 7", "Item.OnGet2 8", "Item.OnClickIcon icon1", "Item.OnClickIcon icon1", "About.OnUseItem7");
		Assert.Equal ("used", Global.instance.status [7]);
		Assert.Equal ("used", Global.instance.status [8]);
		Assert.Equal ("5 9 -1 -1 -1", Game.Positions);
		Assert.NotNull (GameObject.Find ("Item9(Clone)"));

		// After item 9 is used, 7 and 8 are taken again and joined from item 8's popup instead,
		// giving item 9 back in slot 1.
		Game.Play ("Item.OnUse 9", "Item.OnGet2 7", "Item.OnGet2 8", "Item.OnClickIcon icon2", "Item.OnClickIcon icon2", "About.OnUseItem8");
		Assert.Equal ("got", Global.instance.status [9]);
		Assert.Equal ("used", Global.instance.status [7]);
		Assert.Equal ("used", Global.instance.status [8]);
		Assert.Equal ("5 9 -1 -1 -1", Game.Positions);
	}

	[Fact]
	public void MessagesShowInTheChosenLanguageAndHide ()
	{
		Game.NewGame ("SystemWindow.OnEng", "MoveMethod.GotoScene2", "Scene2.OnUseItem0");
		Message message = Game.Find<Message> ();
		Assert.Equal ("There is no handle lever", message.messageText.text);
		// A message from OnUseItem0 hides itself after about two seconds: still shown at 1.9 s,
		// gone at 2 s.
		Game.Play ("wait 1.9");
		Assert.True (message.gameObject.activeSelf);
		Game.Play ("wait 0.1");
		Assert.False (message.gameObject.activeSelf);

		Game.Play ("SystemWindow.OnJpn");
		// OnView2 takes the Japanese and the English text and shows the one for the chosen
		// language; unlike the earlier message it is still up after 3 s and hides only on
		// Message.OnClose.
		Game.Find<Scene2> ().message.OnView2 ("まだ開いている", "Still open");
		Game.Play ("wait 3");
		Assert.Equal ("まだ開いている", message.messageText.text);
		Assert.True (message.gameObject.activeSelf);
		Game.Play ("Message.OnClose");
		Assert.False (message.gameObject.activeSelf);
	}
}
