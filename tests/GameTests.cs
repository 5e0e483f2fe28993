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
		foreach (GameObject o in Object.FindObjectsOfType<GameObject> ()) {
			Object.Destroy (o);
		}
		PlayerPrefs.DeleteAll ();
		MainMenu.isQuit = false;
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
		Assert.Contains ("GUI.DrawTexture LevelBg", Type ("click 200 400", "frame"));
		Start ();
		string quit = Type ("click 250 500");
		Assert.Contains ("GUI.DrawTexture texQuit", quit);
		Assert.DoesNotContain ("Application.Quit", quit);
		Assert.Contains ("GUI.DrawTexture Name", Type ("click 200 570", "frame"));
		Assert.Contains ("Application.Quit", Type ("click 250 500", "click 200 480"));
		Start ();
		Assert.Contains ("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.moregames", Type ("click 1100 200"));
	}
}
