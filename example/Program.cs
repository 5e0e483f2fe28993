// The start: it plays the engine's part. It builds the scenes, then reads commands from standard input,
// one a line, and runs one frame after each (README.md lists the commands).
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host
{
	public static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Command (line);
		}
	}

	public static void Start ()
	{
		Application.loadedLevel = 0;
		Build (0);
	}

	public static void Command (string line)
	{
		// Blank input gives no words, so no case matches and only a frame runs.
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// Its type defaults to Repaint, so a plain frame clicks no button and presses no key.
		Event current = new Event ();
		switch (word.FirstOrDefault ()) {
		case "click":
			current = new Event { type = EventType.MouseUp, mousePosition = new Vector2 (float.Parse (word [1]), float.Parse (word [2])) };
			break;
		case "key":
			current = new Event { type = EventType.KeyUp, keyCode = Enum.Parse<KeyCode> (word [1]) };
			break;
		case "hit":
			GameObject other = new GameObject (word [1]) { tag = word [1] };
			Object.FindObjectOfType<EnvironmentCollision> ().gameObject.SendMessage ("OnCollisionEnter", new Collision (other));
			// Destroyed before the frame, so it never gets Update or OnGUI.
			Object.Destroy (other);
			break;
		case "pref":
			// A number is stored as an int, anything else as a string.
			if (int.TryParse (word [2], out int value)) {
				PlayerPrefs.SetInt (word [1], value);
			} else {
				PlayerPrefs.SetString (word [1], word [2]);
			}
			break;
		case "call":
			Object.FindObjectOfType<ShowAds> ().gameObject.SendMessage (word [1]);
			break;
		case "wait":
			Thread.Sleep (TimeSpan.FromSeconds (double.Parse (word [1])));
			break;
		}
		Frame (current);
	}

	// Update on every object, then OnGUI with the command's event; a level loaded in the frame is built after it
	static void Frame (Event current)
	{
		int level = Application.loadedLevel;
		// Taken before any message: objects made in the frame wait for the next, and those a
		// LoadLevel removes still get this frame's OnGUI.
		GameObject[] objects = Object.FindObjectsOfType<GameObject> ();
		MonoBehaviour.CallInvoked ();
		Event.current = current;
		foreach (GameObject o in objects) {
			o.SendMessage ("Update");
		}
		foreach (GameObject o in objects) {
			o.SendMessage ("OnGUI");
		}
		if (Application.loadedLevel != level) {
			Build (Application.loadedLevel);
		}
	}

	// scenes are not engine files here: each is built from its objects, with blank art named after its fields
	static void Build (int level)
	{
		GameObject[] scene;
		if (level == 0) {
			scene = new[] { new GameObject ("Menu", typeof (MainMenu)), new GameObject ("Ads", typeof (ShowAds), typeof (BannerAd)), new GameObject ("Interstitial", typeof (InterstitialAdShow)) };
			MainMenu menu = scene [0].GetComponent<MainMenu> ();
			menu.guiSkin = new GUISkin { customStyles = Enumerable.Range (0, 46).Select (i => new GUIStyle ()).ToArray () };
			menu.Name = new Texture { name = "Name" };
			menu.LevelBg = new Texture { name = "LevelBg" };
			menu.texQuit = new Texture { name = "texQuit" };
		} else {
			scene = new[] { new GameObject ("Ads", typeof (ShowAds)), new GameObject ("Player", typeof (AudioSource), typeof (EnvironmentCollision)), new GameObject ("Back", typeof (Banners)) };
			scene [1].GetComponent<EnvironmentCollision> ().impact = new AudioClip { name = "impact" };
		}
		// Every Awake in the scene runs before any Start.
		foreach (string message in new[] { "Awake", "Start" }) {
			foreach (GameObject o in scene) {
				o.SendMessage (message);
			}
		}
	}
}
