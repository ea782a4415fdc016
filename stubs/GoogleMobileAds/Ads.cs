// Stand-in for the Google Mobile Ads plug-in. There is no network: an ad loads at once, showing
// one prints a line and the viewer closes it, and every call prints one line.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Bottom
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ("SmartBanner");
		public static readonly AdSize MediumRectangle = new AdSize ("MediumRectangle");
		readonly string name;

		AdSize (string name)
		{
			this.name = name;
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			public Builder AddTestDevice (string deviceId)
			{
				return this;
			}

			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdSize adSize;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
		}

		public void LoadAd (AdRequest request)
		{
			Console.WriteLine ("[ads] banner " + adUnitId + " " + adSize + " loaded");
		}

		public void Destroy ()
		{
			Console.WriteLine ("[ads] banner " + adUnitId + " " + adSize + " destroyed");
		}
	}

	public class InterstitialAd
	{
		public event EventHandler<EventArgs> OnAdClosed;
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		/// <summary>
		/// Loads at once in this stub; the plug-in loads over the network, and IsLoaded turns true
		/// only after a reply.
		/// </summary>
		public void LoadAd (AdRequest request)
		{
			loaded = true;
			Console.WriteLine ("[ads] interstitial " + adUnitId + " loaded");
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			Console.WriteLine ("[ads] interstitial " + adUnitId + " shown");
			// Closes at once in this stub; the plug-in raises OnAdClosed when the viewer dismisses
			// the ad.
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}

		public void Destroy ()
		{
			loaded = false;
			Console.WriteLine ("[ads] interstitial " + adUnitId + " destroyed");
		}
	}
}
