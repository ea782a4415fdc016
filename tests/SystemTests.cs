/*
 * Tests for the settings window, sound switches, volume and ads. Each test starts a game with
 * NewGame or Boot and runs named actions through Game.Play. It then checks scene objects,
 * AudioManager flags, PlayerPrefs, or the exact ad log text Game.Play returns.
 */
using UnityEngine;
using Xunit;

// The settings window, sound and ads.
public class SystemTests {

	[Fact]
	public void SettingsWindowSwapsBannersAndSetsLanguageSoundAndVolume ()
	{
		Game.NewGame ();
		SystemWindow window = Game.Find<SystemWindow> ();
		AudioManager audio = AudioManager.instance;
		// Opening must destroy the SmartBanner before loading the MediumRectangle, and comparing
		// the exact string also fixes that order.
		string output = Game.Play ("SystemWindow.OnOpen");
		Assert.True (window.system.activeSelf);
		Assert.Equal ("[ads] banner ca-app-pub-0000000000000000/0000000000 SmartBanner destroyed\n[ads] banner ca-app-pub-0000000000000000/0000000000 MediumRectangle loaded\n", output);

		Game.Play ("SystemWindow.OnEng");
		Assert.False (Global.instance.jpn);
		Assert.Equal ("eng_bg", window.language_bg.sprite.name);
		// Calling OnJpn after OnEng checks the language switch in both directions.
		Game.Play ("SystemWindow.OnJpn");
		Assert.True (Global.instance.jpn);
		Assert.Equal ("jpn_bg", window.language_bg.sprite.name);
		// A single OnSE call must leave SE off and show the off sprite.
		Game.Play ("SystemWindow.OnSE");
		Assert.False (audio.se);
		Assert.Equal ("se_off", window.se_bg.sprite.name);

		// The slider is set before OnVolumeBGM reads it, and all five BGM sources must end at 0.4.
		Game.Play ("SystemWindow.slider.value 0.4", "SystemWindow.OnVolumeBGM");
		foreach (AudioSource source in new [] { audio.AudioSource_BGM_taki, audio.AudioSource_BGM_nami, audio.AudioSource_BGM_honoo, audio.AudioSource_BGM_kaze, audio.AudioSource_BGM_mati }) {
			Assert.Equal (0.4f, source.volume);
		}
		Game.Play ("AudioManager.SetVolume 0.7");
		Assert.Equal (0.7f, audio.AudioSource_BGM_mati.volume);
		// SetVolume reaches the BGM sources only, so the SE source keeps 1.
		Assert.Equal (1f, audio.AudioSource_SE.volume);

		Game.Play ("SystemWindow.HowPlayon");
		Assert.True (window.howplay.activeSelf);
		Game.Play ("SystemWindow.HowPlayoff");
		Assert.False (window.howplay.activeSelf);
		Assert.Contains ("http://game-studio.example/privacy.html", Game.Play ("SystemWindow.OnPolicy"));

		output = Game.Play ("SystemWindow.OnClose");
		Assert.False (window.system.activeSelf);
		Assert.Equal ("[ads] banner ca-app-pub-0000000000000000/0000000000 MediumRectangle destroyed\n[ads] banner ca-app-pub-0000000000000000/0000000000 SmartBanner loaded\n", output);
		// Closing leaves jpn 1 from the last language choice and se 0 from the toggle.
		Assert.Equal (1, PlayerPrefs.GetInt ("jpn"));
		Assert.Equal (0, PlayerPrefs.GetInt ("se"));
	}

	[Fact]
	public void SoundPlaysOnlyWhileOnAndStartsFromPlayerPrefs ()
	{
		// StopSE runs first so that isPlaying reflects only this PlaySE call.
		Game.NewGame ("AudioManager.StopSE", "AudioManager.PlaySE 2");
		AudioManager audio = AudioManager.instance;
		Assert.True (audio.AudioSource_SE.isPlaying);
		Game.Play ("SystemWindow.OnSE", "AudioManager.StopSE", "AudioManager.PlaySE 2");
		Assert.False (audio.AudioSource_SE.isPlaying);

		// With bgm false, PlayBGM_kaze must not start the source.
		Game.Play ("AudioManager.StopBGM_kaze", "AudioManager.bgm false", "AudioManager.PlayBGM_kaze");
		Assert.False (audio.AudioSource_BGM_kaze.isPlaying);
		Game.Play ("AudioManager.bgm true", "AudioManager.PlayBGM_kaze");
		Assert.True (audio.AudioSource_BGM_kaze.isPlaying);
		Game.Play ("AudioManager.StopBGM_kaze");
		Assert.False (audio.AudioSource_BGM_kaze.isPlaying);

		// After the open and close, quitting and rebooting with fresh: false must bring back se
		// off and bgm on.
		Game.Play ("SystemWindow.OnOpen", "SystemWindow.OnClose");
		Player.Quit ();
		Game.Boot (fresh: false);
		Assert.False (AudioManager.instance.se);
		Assert.True (AudioManager.instance.bgm);
	}

	[Fact]
	public void InterstitialShowsOnceLoadedThenComesAgain ()
	{
		Game.Boot ();
		string output = Game.Play ("AdMobManager.viewInterstitial");
		Assert.Equal ("[ads] interstitial ca-app-pub-0000000000000000/1111111111 shown\n[ads] interstitial ca-app-pub-0000000000000000/1111111111 destroyed\n[ads] interstitial ca-app-pub-0000000000000000/1111111111 loaded\n", output);
		// Once the interstitial has reloaded, a further second produces no ad output.
		Assert.Equal ("", Game.Play ("wait 1"));
	}
}
