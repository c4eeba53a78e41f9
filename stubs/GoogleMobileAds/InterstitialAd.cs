// Stand-in for the Google Mobile Ads service: no ad is fetched. A load raises the loaded event at once,
// and Show prints one line naming the ad unit, so a run shows which interstitial came up.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			this.OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show()
		{
			Console.WriteLine("interstitial shown: " + this.adUnitId);
		}

		public event EventHandler<EventArgs> OnAdLoaded;

		private readonly string adUnitId;
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
