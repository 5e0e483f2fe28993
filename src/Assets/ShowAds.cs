/*
 * Relays ad requests that other scripts make through PlayerPrefs flags or direct calls. Start
 * clears the level_ads and unity_ads flags and initializes Unity Ads. Update polls both flags each
 * frame, shows the matching ad and clears the flag. Banner calls go to BannerAd's static methods,
 * and interstitials go to the shared InterstitialAdShow.
 */
using UnityEngine;
using UnityEngine.Advertisements;





public class ShowAds : MonoBehaviour
{

	void Awake()
	{
		// Keeps the device screen from sleeping while the app runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	// Use this for initialization

	void Start()
	{
	



		PlayerPrefs.SetInt ("level_ads", 0);
		PlayerPrefs.SetInt ("unity_ads", 0);


		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID",false);



	}


	// Update is called once per frame
	void Update()
	{


		// Clearing the flag right after the call gives one show attempt per time it is set, even
		// if no ad was ready.
		if (PlayerPrefs.GetInt ("level_ads") == 1) {

			ShowInterstitial ();
			PlayerPrefs.SetInt ("level_ads", 0);

		}

		if (PlayerPrefs.GetInt ("unity_ads") == 1) {

			ShowUnityadd ();
			PlayerPrefs.SetInt ("unity_ads", 0);

		}
		if (PlayerPrefs.GetInt ("Banner_Hide") == 1) {
		}




	}

	public void ShowUnityadd(){
		

		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}

	public void ShowHeyzapp(){


	}


	public void fetch(){




	}
		





	public void ShowBanner()
	{

		BannerAd.ShowBanner ();





	}

	public void HideBanner()
	{


		BannerAd.HideBanner ();






	}

	public void Restart()
	{

		Application.Quit ();



	}
	public void ShowInterstitial()
	{

		InterstitialAdShow.Instance.ShowInterstitial();




	}



}
