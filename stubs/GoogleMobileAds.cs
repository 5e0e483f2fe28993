// A plain stand-in for the Google Mobile Ads SDK: it serves a test ad at once and prints what it loads, shows and hides.
using System;

#pragma warning disable 67

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			/// <summary>
			/// The builder ignores every argument here, and Build returns an empty request, unlike
			/// the SDK, which keeps these settings.
			/// </summary>
			public Builder AddTestDevice (string deviceId) => this;

			public Builder AddKeyword (string keyword) => this;

			public Builder SetGender (Gender gender) => this;

			public Builder SetBirthday (DateTime birthday) => this;

			public Builder TagForChildDirectedTreatment (bool tagForChildDirectedTreatment) => this;

			public Builder AddExtra (string key, string value) => this;

			public AdRequest Build () => new AdRequest ();
		}
	}

	public enum Gender
	{
		Male
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public enum AdPosition
	{
		Top
	}

	public class Reward
	{
		public string Type;
		public double Amount;
	}

	public abstract class Ad
	{
		protected readonly string adUnitId;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		protected Ad (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public virtual void LoadAd (AdRequest request)
		{
			Console.WriteLine (GetType ().Name + ".LoadAd " + adUnitId);
			// This event is raised at once here, while the SDK loads over the network and raises
			// it later, or raises OnAdFailedToLoad instead.
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}

		// the test ad is closed as soon as it opens
		protected void Open ()
		{
			Console.WriteLine (GetType ().Name + ".Show " + adUnitId);
			OnAdOpening?.Invoke (this, EventArgs.Empty);
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
	}

	public class InterstitialAd : Ad
	{
		bool loaded;

		public InterstitialAd (string adUnitId) : base (adUnitId)
		{
		}

		public override void LoadAd (AdRequest request)
		{
			loaded = true;
			base.LoadAd (request);
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			loaded = false;
			Open ();
		}
	}

	public class BannerView : Ad
	{
		public BannerView (string adUnitId, AdSize adSize, AdPosition position) : base (adUnitId)
		{
		}

		public void Show ()
		{
			Console.WriteLine ("BannerView.Show " + adUnitId);
		}

		public void Hide ()
		{
			Console.WriteLine ("BannerView.Hide " + adUnitId);
		}

		public void Destroy ()
		{
			Console.WriteLine ("BannerView.Destroy " + adUnitId);
		}
	}
}
