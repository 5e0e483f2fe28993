/*
 * Draws one full-width Back button across the middle fifth of the screen and loads scene 0 when it
 * is pressed or Escape is released.
 */
using UnityEngine;
using UnityEngine.UI;




public class Banners : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	void OnGUI()
	{
		// On a 1000-pixel-tall screen, height is 200, so the button spans y 400 to 600.
		int height = Screen.height / 5;
		Rect rect = new Rect(0, (2 * height), Screen.width, height);

		GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);

		// Font size follows the screen's shorter side, so the text scales with the device in
		// either orientation.
		if (Screen.orientation == ScreenOrientation.Portrait) {

			buttonStyle.fontSize = Screen.width / 12;
		} else {
			buttonStyle.fontSize = Screen.height / 12;
		}

		if (GUI.Button(rect, "Back",buttonStyle) || Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel (0);

		}



	}


}
