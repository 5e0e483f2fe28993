using System;
using UnityEngine;
using GoogleMobileAds.Api;




public class BannerAd : MonoBehaviour
{
	/// <summary>
	/// Static: one banner for all instances, so a new request destroys the previous one first.
	/// </summary>
	private static BannerView bannerView;
	[SerializeField]
	private bool showonstart = true;

	void Start()
	{
		if (showonstart) {
			this.RequestBanner();
		}
	}

	private void RequestBanner()
	{

		string id = "YOUR_BANNER_AD_UNIT_ID";



		if (bannerView != null) {
			bannerView.Destroy ();
		}
		bannerView = new BannerView(id, AdSize.Banner, AdPosition.Top);


		bannerView.OnAdLoaded += this.HandleAdLoaded;//	When an event is triggered, call the event function.
		bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;//	When the ad fails to load, call the event function.
		bannerView.OnAdLoaded += this.HandleAdOpened;//	When an event is triggered, call the event function.
		bannerView.OnAdClosed += this.HandleAdClosed;






		bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;







		bannerView.LoadAd (this.createAdRequest ());


		// Shown straight after LoadAd, without waiting for OnAdLoaded.
		ShowBanner ();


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

	/// <summary>
	/// Uses the static banner: until some instance has requested one, this and HideBanner throw on
	/// null.
	/// </summary>
	public static void ShowBanner()//create funtion of show banner as it will called by child
	{


		bannerView.Show ();

	}

	public static void HideBanner()
	{



		bannerView.Hide ();
	}

	// Implement code to react the ad events.
	public void HandleAdLoaded(object sender, EventArgs args)
	{
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
	}


	public void HandleAdOpened(object sender, EventArgs args)
	{
	}

	void HandleAdClosing(object sender, EventArgs args)
	{
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
	}

	//Handle when the ad left the application

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
	}
}
