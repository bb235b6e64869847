// Stand-in for the ad service: no network and no ads. A request loads at once; showing, hiding
// and destroying print one line each, and an interstitial once shown is no longer loaded.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common {

	internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient {
		string adUnit;
		bool loaded;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) => adUnit = "banner " + adUnitId + " at " + position;

		public void CreateInterstitialAd(string adUnitId) => adUnit = "interstitial " + adUnitId;

		public void LoadAd(AdRequest request) => loaded = true;

		public bool IsLoaded() => loaded;

		public void ShowBannerView() => Engine.Print("Ad shown: " + adUnit);

		public void HideBannerView() => Engine.Print("Ad hidden: " + adUnit);

		public void DestroyBannerView() => Engine.Print("Ad destroyed: " + adUnit);

		public void ShowInterstitial() {
			loaded = false;
			Engine.Print("Ad shown: " + adUnit);
		}

		public void DestroyInterstitial() => Engine.Print("Ad destroyed: " + adUnit);
	}
}
