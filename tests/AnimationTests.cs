/*
 * Drives the game frame by frame and checks its timed visuals: Frames samples a flip-book image
 * once per frame and records each sprite change, punches must leave scale and position as they
 * were, and fade images must reach a middle alpha before they are removed or disabled. Each test
 * starts from a fresh Boot or NewGame, so no saved state carries over.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Flip-books, punches and fades.
public class AnimationTests {

	// The sprites the image shows over the seconds, each change once.
	static string Frames (Image image, float seconds)
	{
		// Steps seconds / 0.02 frames, about 35 for 0.7 s, and appends a sprite's name only when
		// it differs from the previous frame's, so a sprite held over several frames appears once
		// and a cycle that comes back appears again; Trim drops the leading space.
		string shown = "";
		Sprite last = null;
		for (int i = 0; i < seconds / 0.02f; i++) {
			Player.Frame ();
			if (image.sprite != last) {
				last = image.sprite;
				shown += " " + last.name;
			}
		}
		return shown.Trim ();
	}

	static Image Flip<T> () where T : Component
	{
		return Game.Find<T> ().GetComponent<Image> ();
	}

	[Fact]
	public void FlipBooksChangeSpritesOnTime ()
	{
		Game.NewGame ("Move.OnMove scene3");
		Assert.Equal ("spriteDou1 spriteDou2 spriteDou3 spriteDou1 spriteDou2 spriteDou3 spriteDou1", Frames (Flip<Doutaki> (), 0.7f));
		Game.Play ("Move.OnMove ana");
		Assert.Equal ("spriteHonoo1 spriteHonoo2 spriteHonoo1 spriteHonoo2 spriteHonoo1", Frames (Flip<Honookirikae> (), 1.2f));
		Game.Play ("Move.OnMove kateopen");
		Assert.Equal ("kate kate1 kate2 kate3 kate4 kate5", Frames (Flip<KateKirikae> (), 2f));
		Game.Play ("Move.OnMove scene2");
		Assert.Equal ("spriteMae spriteNaka spriteAto spriteMae spriteNaka spriteAto spriteMae", Frames (Flip<NamiKirikae> (), 1.2f));
		Game.Play ("Move.OnMove hasikaiten");
		Assert.Equal ("spriteHasib spriteHasic", Frames (Flip<Hasi> (), 1.9f));
		Game.Play ("wait 0.1");
		Assert.Equal ("hasi", Game.View);
	}

	[Fact]
	public void PunchesRunAndEndWhereTheyStarted ()
	{
		Game.Boot ();
		string output = Game.Play ("wait 1");
		Assert.Equal (Vector3.one, Game.Find<Background> ().obj.transform.localScale);
		Assert.Equal (Vector3.one, Game.Find<Background2> ().obj.transform.localScale);
		output += Game.Play ("Title.OnStartBtn", "wait 3", "Scene1.OnGetItem5", "Move.OnMove yagura3", "wait 6", "Move.OnMove scene5", "Item.OnGet2 3", "Item.OnClickIcon icon1", "Scene5.OnUseItem3", "wait 1");
		Assert.DoesNotContain ("[error]", output);
		Assert.Equal (Vector3.one, Game.Find<About> ().obj.transform.localScale);
		Assert.Equal (Vector3.zero, Game.Find<Scene5> ().obj.transform.localPosition);
	}

	[Fact]
	public void FadesChangeAlphaThenFinish ()
	{
		Game.Boot ();
		Assert.Null (GameObject.Find ("Splash"));
		Game.Play ("Title.OnStartBtn", "wait 0.5");
		Assert.InRange (GameObject.Find ("FadeOut").GetComponent<Image> ().color.a, 0.45f, 0.6f);
		Game.Play ("wait 0.5");
		Image fadeIn = GameObject.Find ("FadeIn").GetComponent<Image> ();
		Assert.InRange (fadeIn.color.a, 0.9f, 1f);
		Game.Play ("wait 1");
		Assert.Null (GameObject.Find ("FadeIn"));

		// meiten is a flip-book image faded by the move to naka; it is expected half faded at 0.2
		// s and disabled by 0.5 s.
		Game.Play ("Move.OnMove naka", "wait 0.2");
		Image meiten = Flip<Meiten> ();
		Assert.InRange (meiten.color.a, 0.4f, 0.6f);
		Assert.True (meiten.enabled);
		Game.Play ("wait 0.3");
		Assert.False (meiten.enabled);
	}
}
