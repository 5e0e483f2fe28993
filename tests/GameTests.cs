/*
 * Drives the game the way Host does, through Host.Start and Host.Command, with Console output sent
 * to a StringWriter, so each test can assert on the lines that the stubs and the game print. Start
 * resets the shared state, and every test must call it first, since it creates the writer that
 * Type and Printed read. Printed hands back the text printed so far and empties the buffer, so
 * each assertion sees only what its own commands printed. Count tallies one line in that text.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// the engine and the game keep static state, so no two tests run at once
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// each test types commands to the start as a user would, and reads what the game prints
public class GameTests
{
	StringWriter output;

	// a fresh game: no objects left from another test, PlayerPrefs empty, the quit dialog closed
	string Start ()
	{
		// Destroy takes each object out of the live list, including the ones kept by
		// DontDestroyOnLoad, so from here on FindObjectOfType finds only what Host.Start builds
		// next.
		foreach (GameObject o in Object.FindObjectsOfType<GameObject> ()) {
			Object.Destroy (o);
		}
		PlayerPrefs.DeleteAll ();
		MainMenu.isQuit = false;
		// Output is redirected before Host.Start, so the Awake and Start output of the first scene
		// lands in the string that Start returns.
		Console.SetOut (output = new StringWriter ());
		Host.Start ();
		return Printed ();
	}

	string Type (params string[] commands)
	{
		foreach (string command in commands) {
			Host.Command (command);
		}
		return Printed ();
	}

	string Printed ()
	{
		string printed = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return printed;
	}

	[Fact]
	public void MainMenu_OpensLevelSelect_QuitDialog_AndMoreGames ()
	{
		Start ();
		// frame matches no case in Host.Command, so it only runs one more frame, with a new Event
		// whose type defaults to Repaint; the command " " below splits into no words and does the
		// same.
		Assert.Contains ("GUI.DrawTexture LevelBg", Type ("click 200 400", "frame"));
		Start ();
		string quit = Type ("click 250 500");
		Assert.Contains ("GUI.DrawTexture texQuit", quit);
		Assert.DoesNotContain ("Application.Quit", quit);
		Assert.Contains ("GUI.DrawTexture Name", Type ("click 200 570", " "));
		Assert.Contains ("Application.Quit", Type ("click 250 500", "click 200 480"));
		Start ();
		Assert.Contains ("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.moregames", Type ("click 1100 200"));
	}

	[Fact]
	public void LevelSelect_PlaysLevelOne ()
	{
		Start ();
		string played = Type ("click 200 400", "click 400 400");
		Assert.Contains ("GUI.DrawTexture LevelBg\nApplication.LoadLevel 1\nHandheld.StartActivityIndicator Large\n", played);
	}

	[Fact]
	public void LevelSelect_UnlocksLevelsOneByOne_WithinOneToTen ()
	{
		Start ();
		Assert.DoesNotContain ("Application.LoadLevel", Type ("click 200 400", "click 850 480", "click 400 400"));
		Assert.Contains ("Application.LoadLevel 1\n", Type ("click 100 480", "click 400 400"));
		// The value 1 parses as an int, so Host.Command stores these prefs with SetInt.
		Type ("pref Level1 1", "pref Level8 1", "key Escape");
		Assert.Contains ("Application.LoadLevel 2\n", Type ("click 200 400", "click 100 480", "click 100 480", "click 850 480", "click 400 400"));
		Type ("key Escape", "click 200 400");
		for (int i = 0; i < 12; i++) {
			Type ("click 850 480");
		}
		Assert.Contains ("Application.LoadLevel 9\n", Type ("click 100 480", "click 400 400"));
		Type ("key Escape", "click 200 400");
		Assert.Contains ("GUI.DrawTexture Name", Type ("click 1000 650"));
	}

	[Fact]
	public void SoundSettings_SetTheVolumeWhenTheMenuStarts ()
	{
		Assert.Contains ("AudioListener.volume 1", Start ());
		// False fails int.TryParse in Host.Command, so MusicOn is stored as a string; the volume
		// is expected to change only when Escape brings the menu back.
		Type ("click 200 400", "click 400 400", "pref MusicOn False");
		Assert.Contains ("AudioListener.volume 0", Type ("key Escape"));
	}

	[Fact]
	public void BackScreen_BackOrEscapeLoadsTheMenu ()
	{
		Start ();
		Type ("click 200 400", "click 400 400");
		Assert.DoesNotContain ("Application.LoadLevel", Type ("key Space"));
		Assert.Contains ("Application.LoadLevel 0", Type ("key Escape"));
		Type ("click 200 400", "click 400 400");
		// The point 640 360 is the middle of the stub's fixed 1280 by 720 screen.
		Assert.Contains ("Application.LoadLevel 0", Type ("click 640 360"));
	}

	[Fact]
	public void Impact_PlaysOnTheEnvironment_AndSetsTheFlagHalfASecondLater ()
	{
		Start ();
		Type ("click 200 400", "click 400 400");
		EnvironmentCollision player = Object.FindObjectOfType<EnvironmentCollision> ();
		Assert.DoesNotContain ("AudioSource.Play", Type ("hit Wall"));
		Assert.Contains ("AudioSource.Play impact", Type ("hit Environment"));
		Assert.False (player.envo_collide);
		// Host.Command sleeps 0.6 s and then runs a frame, whose CallInvoked comes before Update,
		// so a call that was Invoked half a second after the hit is already due and runs within
		// this one command.
		Type ("wait 0.6");
		Assert.True (player.envo_collide);
	}

	[Fact]
	public void AdManager_ShowsEachFlaggedAdOnce_AndRestartQuits ()
	{
		// The timeout is cleared first, so the check below shows that starting the game itself
		// sets NeverSleep, which is -1.
		Screen.sleepTimeout = 0;
		Assert.Contains ("Advertisement.Initialize YOUR_UNITY_ADS_GAME_ID", Start ());
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// The pref command and the extra frame give the game two frames, yet the ad must be shown
		// only once.
		Assert.Equal (1, Count ("InterstitialAd.Show", Type ("pref level_ads 1", "frame")));
		Assert.Equal (1, Count ("Advertisement.Show", Type ("pref unity_ads 1", "frame")));
		Assert.Contains ("Application.Quit", Type ("call Restart"));
	}

	[Fact]
	public void Interstitial_IsRequestedAgainAfterShowing_AndLivesAcrossScenes ()
	{
		Start ();
		Assert.Contains ("InterstitialAd.Show YOUR_INTERSTITIAL_AD_UNIT_ID\nInterstitialAd.LoadAd YOUR_INTERSTITIAL_AD_UNIT_ID", Type ("call ShowInterstitial"));
		Type ("click 200 400", "click 400 400");
		Assert.Equal (1, Count ("InterstitialAd.Show", Type ("pref level_ads 1")));
		Type ("key Escape");
		// Host builds a new Interstitial object with every menu scene, so this counts the live
		// InterstitialAdShow components after that build.
		Assert.Single (Object.FindObjectsOfType<InterstitialAdShow> ());
		Assert.Equal (1, Count ("InterstitialAd.Show", Type ("pref level_ads 1")));
	}

	[Fact]
	public void Banner_ShowsAtStart_AndHidesAndShowsOnCall ()
	{
		Assert.Contains ("BannerView.LoadAd YOUR_BANNER_AD_UNIT_ID\nBannerView.Show YOUR_BANNER_AD_UNIT_ID", Start ());
		Assert.Contains ("BannerView.Hide YOUR_BANNER_AD_UNIT_ID", Type ("call HideBanner"));
		Assert.Contains ("BannerView.Show YOUR_BANNER_AD_UNIT_ID", Type ("call ShowBanner"));
		Assert.Contains ("BannerView.Destroy YOUR_BANNER_AD_UNIT_ID\nBannerView.LoadAd", Type ("click 200 400", "click 400 400", "key Escape"));
	}

	static int Count (string line, string printed)
	{
		// Splitting on the line gives one more piece than there are matches: "a X b X" split on X
		// gives three pieces, so Count returns 2.
		return printed.Split (line).Length - 1;
	}
}
