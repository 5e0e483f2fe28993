/*
 * Runs the menu scene with immediate-mode GUI: a title screen, a level-select screen and a quit
 * confirmation, chosen on each OnGUI pass from the static isQuit flag and the levels flag. Start
 * reads which levels are unlocked from the PlayerPrefs keys Level1 to Level9 and sets the global
 * audio volume. Update only advances the frame counter that animates the more-games button. Level
 * select pages through levels 1 to 10 with levelValue, turns it into one active levelNBool flag,
 * and for an unlocked level loads the scene with that index and shows the loading spinner.
 */
using UnityEngine;
using UnityEngine.UI;




public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// Static, so a value set on the quit screen carries over if this scene loads again while the
	/// app runs; while it is true, both other screens are hidden.
	/// </summary>
	public static bool isQuit = false;
	void Awake()
	{
	}

	[HideInInspector]
	public AudioSource music;

	[HideInInspector]
	public Texture sound;
	[HideInInspector]
	public Texture music1;
	[HideInInspector]
	public Texture debutton;
	[HideInInspector]
	public Texture demusic;
	public GUISkin guiSkin;

	public bool issetting;


	public Texture Name;
	public Texture texQuit;
	public bool sound_disable = true;
	public bool music_disable = true;
	/// <summary>
	/// False shows the title screen and true shows level select; it starts false, so the title
	/// screen comes first.
	/// </summary>
	bool levels;


	/// <summary>
	/// Counts frames, not seconds: Update adds 1 each frame, and OnGUI resets it to 0 once it
	/// passes 9.
	/// </summary>
	public float timerr;
	public Texture LevelBg;




	bool splash;
	public Texture splashImage;
	/// <summary>
	/// Level shown on the select screen, kept between 1 and 10 by the arrow buttons and reset to 1
	/// in each Start.
	/// </summary>
	public int levelValue;	//Getting levelValue of levels
	/// <summary>
	/// After each level-select pass, exactly one of these ten flags is true, the one that matches
	/// levelValue, and it decides which level button is drawn.
	/// </summary>
	bool level1Bool;
	bool level2Bool;
	bool level3Bool;
	bool level4Bool;
	bool level5Bool;
	bool level6Bool;
	bool level7Bool;
	bool level8Bool;
	bool level9Bool;
	bool level10Bool;

	/// <summary>
	/// missionN holds PlayerPrefs key LevelN; a value of 1 unlocks level N+1 on the select screen,
	/// and any other value keeps it locked.
	/// </summary>
	[HideInInspector]
	public int mission1;
	[HideInInspector]
	public int mission2;
	[HideInInspector]
	public int mission3;
	[HideInInspector]
	public int mission4;
	[HideInInspector]
	public int mission5;
	[HideInInspector]
	public int mission6;
	[HideInInspector]
	public int mission7;
	[HideInInspector]
	public int mission8;
	[HideInInspector]
	public int mission9;


	// Use this for initialization
	void Start()
	{




		// Selects level 1 to match levelValue = 1, so the flags agree before the first OnGUI pass.
		level1Bool = true;
		level2Bool = false;
		level3Bool = false;
		level4Bool = false;
		level5Bool = false;
		level6Bool = false;
		level7Bool = false;
		level8Bool = false;
		level9Bool = false;
		level10Bool = false;


		levelValue = 1;



		// These keys are read only here, so a change made while this scene is open is not seen
		// until the next Start; a missing key reads as 0 and keeps the next level locked.
		mission1 = PlayerPrefs.GetInt ("Level1"); //Getting Levels
		mission2 = PlayerPrefs.GetInt ("Level2");
		mission3 = PlayerPrefs.GetInt ("Level3");
		mission4 = PlayerPrefs.GetInt ("Level4");
		mission5 = PlayerPrefs.GetInt ("Level5");
		mission6 = PlayerPrefs.GetInt ("Level6");
		mission7 = PlayerPrefs.GetInt ("Level7");
		mission8 = PlayerPrefs.GetInt ("Level8");
		mission9 = PlayerPrefs.GetInt ("Level9");



		Debug.Log (mission4);



		// A missing MusicOn key reads as an empty string, which is not "False", so the volume
		// defaults to 1.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			AudioListener.volume = 0;
		} else {
			AudioListener.volume = 1;
		}

		// Outside scene 0, SoundOn overrides the MusicOn result, while in scene 0 only MusicOn
		// counts; for example, MusicOn "False" with SoundOn "True" gives volume 0 in scene 0 but 1
		// in scene 3.
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			if (Application.loadedLevel != 0) {
				AudioListener.volume = 0;
			}
		} else {
			if (Application.loadedLevel != 0) {
				AudioListener.volume = 1;
			}
		}



	}






	//-------------------------------Update-------------------
	// Update is called once per frame
	void Update()
	{
		timerr++;



	}

	void delay()
	{



		splash = false;

	}

	void OnGUI()
	{
		GUI.skin = guiSkin;

		// This block is tested before the title block, so when Back sets levels to false here, the
		// title block below also runs in the same pass and draws over this screen.
		if (!isQuit && levels == true) {
			
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), LevelBg);   

			// The Next arrow is drawn only below 10, so levelValue can never pass 10; the Previous
			// arrow below likewise stops at 1.
			if (levelValue < 10) {

				if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.height * 0.6f, Screen.width * 0.14f, Screen.height * 0.145f), string.Empty, guiSkin.customStyles [20])) {
					levelValue++;
				}
			}
			if (levelValue > 1) {
				if (GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.6f, Screen.width * 0.14f, Screen.height * 0.145f), string.Empty, guiSkin.customStyles [21])) {
					levelValue--;

				}

			}

			{
					
				// Maps levelValue to its flag on every pass, after the arrows, so pressing Next at
				// 4 gives 5 and sets level5Bool while clearing level4Bool in that same pass.
				if (levelValue == 1) {
						
					level1Bool = true;
					level2Bool = false;
					level3Bool = false;
					level4Bool = false;
					level5Bool = false;
					level6Bool = false;
					level7Bool = false;
					level8Bool = false;
					level9Bool = false;
					level10Bool = false;
				}
				if (levelValue == 2) {

					level2Bool = true;
					level1Bool = false;
					level3Bool = false;
					level4Bool = false;
					level5Bool = false;
					level6Bool = false;
					level7Bool = false;
					level8Bool = false;
					level9Bool = false;
					level10Bool = false;
				}
				if (levelValue == 3) {

					level3Bool = true;
					level1Bool = false;
					level2Bool = false;
					level4Bool = false;
					level5Bool = false;
					level6Bool = false;
					level7Bool = false;
					level8Bool = false;
					level9Bool = false;
					level10Bool = false;
				}	
				if (levelValue == 4) {
					level4Bool = true;
					level1Bool = false;
					level2Bool = false;
					level3Bool = false;
					level5Bool = false;
					level6Bool = false;
					level7Bool = false;
					level8Bool = false;
					level9Bool = false;
					level10Bool = false;
				}
				if (levelValue == 5) {
					
					level5Bool = true;
					level1Bool = false;
					level2Bool = false;
					level3Bool = false;
					level4Bool = false;
					level6Bool = false;
					level7Bool = false;
					level8Bool = false;
					level9Bool = false;
					level10Bool = false;
				}	
				if (levelValue == 6) {
					
					level6Bool = true;
					level1Bool = false;
					level2Bool = false;
					level3Bool = false;
					level4Bool = false;
					level5Bool = false;
					level7Bool = false;
					level8Bool = false;
					level9Bool = false;
					level10Bool = false;
				}	
				if (levelValue == 7) {
					
					level7Bool = true;
					level1Bool = false;
					level2Bool = false;
					level3Bool = false;
					level4Bool = false;
					level5Bool = false;
					level6Bool = false;
					level8Bool = false;
					level9Bool = false;
					level10Bool = false;
				}	
				if (levelValue == 8) {
					
					level8Bool = true;
					level1Bool = false;
					level2Bool = false;
					level3Bool = false;
					level4Bool = false;
					level5Bool = false;
					level6Bool = false;
					level7Bool = false;
					level9Bool = false;
					level10Bool = false;
				}	
				if (levelValue == 9) {
					
					level9Bool = true;
					level1Bool = false;
					level2Bool = false;
					level3Bool = false;
					level4Bool = false;
					level5Bool = false;
					level6Bool = false;
					level7Bool = false;
					level8Bool = false;
					level10Bool = false;
				}	
				if (levelValue == 10) {
					
					level10Bool = true;
					level1Bool = false;
					level2Bool = false;
					level3Bool = false;
					level4Bool = false;
					level5Bool = false;
					level6Bool = false;
					level7Bool = false;
					level8Bool = false;
					level9Bool = false;
				}	




			}
			// Level 1 has no unlock check.
			if (level1Bool) {
				
				if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [22])) {
					
					
					
					
					// Level N loads the scene with build index N.
					Application.LoadLevel (1);	//level1


					// Starts the loading spinner while the new scene loads.
					Load ();



				}
			}
			if (level2Bool) {

				// Level 2 needs mission1 == 1; when it is locked, the else branch draws the locked
				// style 24 instead of 23, as a button that does nothing when pressed.
				if (mission1 == 1) {
					
					if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [23])) {
						
						
						
						
						Application.LoadLevel (2);
						
						
						Load ();



					}
						
				} else if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [24])) {



				}
			}

			// Levels 3 to 10 repeat this pattern: level N checks mission N-1 and uses style 2N+19
			// when unlocked and 2N+20 when locked, so level 3 uses 25 and 26 and level 10 uses 39
			// and 40.
			if (level3Bool) {

				if (mission2 == 1) {
					
					if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [25])) {
						
						
						
						
						Application.LoadLevel (3);
						
						
						Load ();



					}
						
				} else if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [26])) {



				}
			}
			if (level4Bool) {

				if (mission3 == 1) {
					
					if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [27])) {
						
						
						
						
						Application.LoadLevel (4);
						
						
						Load ();



					}
						
				} else if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [28])) {



				}
			}
			if (level5Bool) {

				if (mission4 == 1) {
					
					if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [29])) {
						
						
						
						
						Application.LoadLevel (5);
						
						
						Load ();



					}
				} else if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [30])) {



				}
			}

			if (level6Bool) {

				if (mission5 == 1) {
					
					if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [31])) {
						
						
						
						
						Application.LoadLevel (6);
						
						
						Load ();



					}
						
				} else if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [32])) {



				}
			}

			if (level7Bool) {

				if (mission6 == 1) {
					
					if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [33])) {
						
						
						
						
						Application.LoadLevel (7);
						
						
						Load ();



					}
						
				} else if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [34])) {



				}
			}
			if (level8Bool) {

				if (mission7 == 1) {
					
					if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [35])) {
						
						
						
						
						Application.LoadLevel (8);
						
						
						Load ();



					}
						
				} else if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [36])) {



				}
			}

			if (level9Bool) {

				if (mission8 == 1) {
					
					if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [37])) {
						
						
						
						
						Application.LoadLevel (9);
						
						
						Load ();



					}
						
				} else if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [38])) {



				}
			}
			if (level10Bool) {

				if (mission9 == 1) {
					
					if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [39])) {
						
						
						
						
						Application.LoadLevel (10);
						
						
						Load ();



					}
						
				} else if (GUI.Button (new Rect (Screen.width * 0.18f, Screen.height * 0.45f, Screen.width * 0.35f, Screen.height * 0.44f), string.Empty, guiSkin.customStyles [40])) {



				}
			}




			// The Back button is drawn on every level-select pass, whichever level is shown.
			if (GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.84f, Screen.width * 0.23f, Screen.height * 0.16f), string.Empty, guiSkin.customStyles [45])) {
				
				
				levels = false;





			}





		}

		// Title screen. Play sets levels to true, and level select takes over from the next pass
		// because its block is tested earlier.
		if (!isQuit && levels == false) {
			
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), Name);   

			if (GUI.Button (new Rect (Screen.width * 0.08f, Screen.height * 0.45f, Screen.width * 0.28f, Screen.height * 0.18f), string.Empty, guiSkin.customStyles [1])) {







				levels = true;




			}












			// Four buttons with styles 41 to 44 share one rect and open the same link. Each one is
			// added once timerr passes its threshold, and the last one drawn sits on top; at
			// timerr 6, styles 41, 42 and 43 are drawn and 43 is drawn last.
			if (timerr >= 0) {
				if (GUI.Button (new Rect (Screen.width * 0.78f, Screen.height * 0.2f, Screen.width * 0.21f, Screen.height * 0.205f), string.Empty, guiSkin.customStyles [41])) {
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.moregames");



				}
			}
			if (timerr > 2.5f) {
				if (GUI.Button (new Rect (Screen.width * 0.78f, Screen.height * 0.2f, Screen.width * 0.21f, Screen.height * 0.205f), string.Empty, guiSkin.customStyles [42])) {
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.moregames");



				}
			}
			if (timerr > 5f) {
				
				if (GUI.Button (new Rect (Screen.width * 0.78f, Screen.height * 0.2f, Screen.width * 0.21f, Screen.height * 0.205f), string.Empty, guiSkin.customStyles [43])) {
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.moregames");


				}
			}
			if (timerr > 7.5f) {

				if (GUI.Button (new Rect (Screen.width * 0.78f, Screen.height * 0.2f, Screen.width * 0.21f, Screen.height * 0.205f), string.Empty, guiSkin.customStyles [44])) {
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.moregames");


				}
				print (timerr);
			}
			// Resetting after 9 repeats the cycle about every ten frames, so its speed depends on
			// frame rate rather than time.
			if (timerr > 9) {
				timerr = 0;
			}


			// Quit only sets isQuit; the confirmation block below then draws in this same pass.
			if (GUI.Button (new Rect (Screen.width * 0.12f, Screen.height * 0.65f, Screen.width * 0.2f, Screen.height * 0.09f), string.Empty, guiSkin.customStyles [16])) {
				isQuit = true;

			}









		}


		// Yes (style 0) closes the application, and No (style 2) clears isQuit to return to the
		// title screen.
		if (isQuit == true) {
			
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), texQuit);
			if (GUI.Button (new Rect (Screen.width * 0.07f, Screen.height *0.6f, Screen.width * 0.2f, Screen.height * 0.14f), string.Empty, guiSkin.customStyles [0])) {
				Application.Quit ();
			}
			if (GUI.Button (new Rect (Screen.width * 0.07f, Screen.height *0.75f, Screen.width * 0.2f, Screen.height * 0.09f), string.Empty, guiSkin.customStyles [2])) {
				isQuit = false;
			}

			print ("Yes button clicked");
		}



	}



	/// <summary>
	/// Sets the Android spinner style to Large and starts the handheld activity indicator; nothing
	/// in this class stops it.
	/// </summary>
	void Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}
