/*
 * Checks the rules the locks share and each lock's own conditions: press codes compare only the
 * latest presses, the digit lock wraps and freezes, the code lock caps its input, and levers and
 * switches need both positions and flags.
 */
using System;
using UnityEngine;
using Xunit;

// The rules the locks rest on: the last presses count, short input clears, and each lock's own
// conditions.
public class LockTests {

	// Too few presses are cleared; a wrong tail is kept, so further presses can still finish the code.
	static void OnlyTheLastPressesCount (string type, string code, Func<bool> opened)
	{
		// For "abcbacb": head "abcbac" is one press short and cleared on enter, "b" alone fails,
		// then "aabcbac" fails but is kept, so a final "b" makes the last seven presses "abcbacb"
		// and opens the lock.
		string head = code.Substring (0, code.Length - 1);
		string last = code.Substring (code.Length - 1);
		Game.Code (type, head);
		Game.Code (type, last);
		Assert.False (opened ());
		Game.Code (type, code [0] + head);
		Assert.False (opened ());
		Game.Code (type, last);
		Assert.True (opened ());
	}

	[Fact]
	public void PressLocksCompareTheLastPressesAndClearShortInput ()
	{
		Game.NewGame ("Move.OnMove treepoch3");
		OnlyTheLastPressesCount ("Scene6", "abcbacb", () => Global.instance.po6);
		Game.Play ("Move.OnMove hosi");
		OnlyTheLastPressesCount ("Hosi", "adbca", () => Global.instance.po8);
		// Scene7's lock opens only with ta6 set, so it is set directly here.
		Global.instance.ta6 = true;
		Game.Play ("Move.OnMove koya4");
		OnlyTheLastPressesCount ("Scene7", "dacbdb", () => Global.instance.po10);
	}

	[Fact]
	public void DigitLockWrapsShowsHintsAndFreezesOnceSolved ()
	{
		Game.NewGame ("SystemWindow.OnEng", "Move.OnMove ana3");
		Ana ana = Game.Find<Ana> ();
		for (int i = 0; i < 9; i++) {
			Game.Play ("Ana.Onpass1 1");
		}
		Assert.Equal ("9", ana.pass1_text [1].text);
		Game.Play ("Ana.Onpass1 1");
		Assert.Equal (0, Global.instance.pass1 [1]);
		Assert.Equal ("0", ana.pass1_text [1].text);

		// The digits become 2 1 3 0 and a hint appears; five more presses on digit 3 give 2 1 3 5
		// and a different hint, neither setting po9.
		Game.Play ("Ana.Onpass1 0", "Ana.Onpass1 0", "Ana.Onpass1 1", "Ana.Onpass1 2", "Ana.Onpass1 2", "Ana.Onpass1 2", "Ana.Onpass1enter");
		Assert.Equal ("No...What is this mark?", ana.message.messageText.text);
		for (int i = 0; i < 5; i++) {
			Game.Play ("Ana.Onpass1 3");
		}
		Game.Play ("Ana.Onpass1enter");
		Assert.Equal ("No...Let's see a mysterious stone", ana.message.messageText.text);
		Assert.False (Global.instance.po9);

		// Once po9 is set the digits freeze, so digit 0 stays at 2.
		Global.instance.po9 = true;
		Game.Play ("Ana.Onpass1 0");
		Assert.Equal ("2", ana.pass1_text [0].text);
	}

	[Fact]
	public void CodeLockIgnoresExtraPressesAndLocksAfterOk ()
	{
		// The sixth digit is ignored once five are entered.
		Game.NewGame ("Move.OnMove yagura5", "Yagura.numBtn 1", "Yagura.numBtn 4", "Yagura.numBtn 2", "Yagura.numBtn 3", "Yagura.numBtn 5", "Yagura.numBtn 9");
		UnityEngine.UI.Text number = Game.Find<Yagura> ().numText;
		Assert.Equal ("14235", number.text);
		Game.Play ("Yagura.btnE", "Yagura.numBtn 7", "Yagura.btnE");
		Assert.Equal ("OK", number.text);
	}

	[Fact]
	public void LeversAndSwitchesNeedEveryPositionAndTheirFlag ()
	{
		// With item 4 held but ta3 unset the levers fail; setting ta3 with slider3 wrong fails,
		// and fixing slider3 while moving slider1 off its start fails too, so every slider must
		// match.
		Game.NewGame ("Item.OnGet2 4", "Move.OnMove wakabox4", "Reba2.slider2.value 4", "Reba3.slider3.value 2", "Reba4.slider4.value 3", "Reba.OnReba");
		Assert.False (Global.instance.po1);
		Game.Play ("Global.ta3 true", "Reba3.slider3.value 3", "Reba.OnReba");
		Assert.False (Global.instance.po1);
		Game.Play ("Reba1.slider1.value 2", "Reba3.slider3.value 2", "Reba.OnReba");
		Assert.False (Global.instance.po1);
		Assert.Equal ("got", Global.instance.status [4]);

		// Switches 2, 3, 7, 9 and 10 fail without ta5, and still fail with ta5 once switch 10 is
		// off.
		Game.Play ("Move.OnMove cornbox2", "Cornbox.OnSw2", "Cornbox.OnSw3", "Cornbox.OnSw7", "Cornbox.OnSw9", "Cornbox.OnSw10", "Cornbox.OnEnter");
		Assert.False (Global.instance.po7);
		Game.Play ("Global.ta5 true", "Cornbox.OffSw10", "Cornbox.OnEnter");
		Assert.False (Global.instance.po7);
	}
}
