/*
 * Keeps one interstitial ad object alive across scene loads and keeps an ad loading in the
 * background. Awake makes the first instance the shared one and requests an ad. ShowInterstitial
 * shows the ad only once it has loaded, and both closing and a failed load start a new request, so
 * another ad is queued after each display or failure. Other scripts reach it through the static
 * Instance property.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class InterstitialAdShow : MonoBehaviour
{

	InterstitialAd interstitial;
	/// <summary>
	/// Shared instance returned by Instance; it is set by the first Awake or found in the scene the
	/// first time Instance is read.
	/// </summary>
	private static InterstitialAdShow InterstitialAdShow_instance;


	public static InterstitialAdShow Instance
	{
		get
		{
			if (InterstitialAdShow_instance == null){				
				InterstitialAdShow_instance = GameObject.FindObjectOfType<InterstitialAdShow>();
				// Marks the found object to survive later scene loads, as Awake does for the first
				// instance.
				DontDestroyOnLoad(InterstitialAdShow_instance.gameObject);
			}
			return InterstitialAdShow_instance;
		}
	}


	void Awake()
	{
		if (InterstitialAdShow_instance == null){
			InterstitialAdShow_instance = this;
			DontDestroyOnLoad(this);
		}
		else if (this != InterstitialAdShow_instance){
			// Any later copy removes its whole GameObject, so only the first instance keeps
			// handling ads.
			Destroy (this.gameObject);
		}

		this.RequestInterstitial();
	}


	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";



		// Each request builds a new InterstitialAd and subscribes its handlers, replacing the
		// object held in interstitial.
		interstitial = new InterstitialAd(adUnitId);


		interstitial.OnAdLoaded +=  HandleInterstitialLoaded;
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.OnAdOpening += HandleInterstitialOpened;
		interstitial.OnAdClosed += HandleInterstitialClosed;

		interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;




		// Loading runs asynchronously; the outcome arrives through HandleInterstitialLoaded or
		// HandleInterstitialFailedToLoad.
		interstitial.LoadAd (createAdRequest());


	}

	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()


			.AddTestDevice(AdRequest.TestDeviceSimulator)
			.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
			.AddKeyword("game")
			.SetGender(Gender.Male)
			.SetBirthday(new DateTime(1985, 1, 1))
			.TagForChildDirectedTreatment(false)
			.AddExtra("color_bg", "9B30FF")
			.Build();
	}



	public void ShowInterstitial()
	{
		// If no ad has finished loading yet, the call does nothing and is not retried later.
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}




	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
	}


	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{

		// Requests again as soon as a load fails, so loading is retried once for each failure
		// event.
		RequestInterstitial ();

		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}


	public void HandleInterstitialOpened(object sender, EventArgs args)
	{


	}


	public void HandleInterstitialClosing(object sender, EventArgs args)
	{
	}


	/// <summary>
	/// An interstitial is shown only once, so a new one is requested as soon as the current one
	/// closes, ready for the next ShowInterstitial.
	/// </summary>
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		this.RequestInterstitial();
	}



	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
	}









	#region RewardBasedVideo callback handlers

	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{
	}

	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
	}

	public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
	}

	public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
	}

	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
	}

	/// <summary>
	/// Reads the reward type and amount into locals.
	/// </summary>
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		string type = args.Type;
		double amount = args.Amount;
	}

	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
	}

	#endregion
}
