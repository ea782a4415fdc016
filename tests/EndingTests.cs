/*
 * Follows the helicopter views as timed waits carry them to the Ending scene, then plays that
 * scene's sprite change and the End scene's home button, which is expected to remove the banner,
 * show the interstitial and return to a Title whose continue button is active.
 */
using UnityEngine;
using Xunit;

// The helicopter scenes, the Ending and End scenes.
public class EndingTests {

	[Fact]
	public void HelicopterChainRunsThroughToTheEnding ()
	{
		Game.NewGame ("Move.OnMove heri");
		Heri heri = Game.Find<Heri> ();
		Assert.True (heri.heri1.activeSelf);
		Assert.False (heri.heri2.activeSelf);
		Game.Play ("wait 1.5");
		// Asserting on the object itself rather than activeSelf expects it destroyed, since a
		// destroyed Unity object converts to false.
		Assert.False (heri.heri1);
		Assert.True (heri.heri2.activeSelf);
		Game.Play ("wait 3");
		Assert.Equal ("heri5", Game.View);
		Game.Play ("wait 1.5");
		Assert.Equal ("heri6", Game.View);
		Game.Play ("wait 1.5");
		Assert.Equal ("heri9", Game.View);
		Heri face = Game.Find<Heri> ();
		Game.Play ("wait 1.2");
		Assert.False (face.heri7);
		Assert.True (face.heri8.activeSelf);
		Game.Play ("wait 4.3");
		Assert.NotNull (Game.Find<Ending> ());
		Assert.Equal ("heri9", Game.View);
	}

	[Fact]
	public void EndingAnimatesThenEndReturnsHomeWithTheInterstitial ()
	{
		Game.NewGame ("FadeOutScreen.OnStart", "wait 1");
		Ending ending = Game.Find<Ending> ();
		Game.Play ("wait 0.3");
		Assert.Equal ("ending2", ending.image.sprite.name);
		Game.Play ("wait 1.6");
		Assert.NotNull (Game.Find<End> ());
		string output = Game.Play ("End.OnHome", "wait 1");
		Assert.Contains ("SmartBanner destroyed", output);
		Assert.Contains ("[ads] interstitial ca-app-pub-0000000000000000/1111111111 shown", output);
		Assert.NotNull (Game.Find<Title> ());
		Assert.True (Game.Find<Title> ().ContinueBtn.activeSelf);
	}
}
