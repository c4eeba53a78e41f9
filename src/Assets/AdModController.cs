/*
 * Loads an interstitial ad for adUnitId on each TryLoadAndShow call and shows it as soon as the
 * loaded event fires.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

public class AdModController : MonoBehaviour
{
	public void TryLoadAndShow()
	{
		this.interstitial = new InterstitialAd(this.adUnitId);
		this.interstitial.OnAdLoaded += this.HandleAdLoaded;
		this.interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	private void HandleAdLoaded(object sender, EventArgs args)
	{
		this.interstitial.Show();
	}

	public string adUnitId;

	private InterstitialAd interstitial;
}
