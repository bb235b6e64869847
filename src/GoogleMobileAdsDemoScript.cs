using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Sits on the menu's Admob object. The banner and the interstitial are requested in Awake, so
/// Menue.Start can show the banner.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public BannerView bannerView;
	private InterstitialAd interstitial;

	void Awake() {
		bannerView = new BannerView("menue", AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest());
		interstitial = new InterstitialAd("levelauswahl");
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowInterstitial() {
		if(interstitial.IsLoaded()) {
			interstitial.Show();
		}
	}
}
