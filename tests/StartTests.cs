using UnityEngine;
using Xunit;

// Jobs 1 to 3: boot, new game, continue.
public class StartTests {

	[Fact]
	public void SaveComesBackAfterRestart ()
	{
		Game.NewGame ("Scene1.OnGetItem5", "MoveMethod.GotoScene2");
		Player.Quit ();
		Game.Boot (fresh: false);
		Assert.True (Game.Find<Title> ().ContinueBtn.activeSelf);
		Game.Play ("Title.OnLoadBtn", "wait 3");
		Assert.Equal ("scene2", Game.View);
		Assert.Equal ("5 -1 -1 -1 -1", Game.Positions);
		Assert.Equal ("got", Global.instance.status [5]);
	}
}
