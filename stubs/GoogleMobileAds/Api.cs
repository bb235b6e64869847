// Stand-in for the Google Mobile Ads plugin's classes that the scripts use: each call goes
// through the client interfaces to the ad-service stand-in, AdClient.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest {
	}

	public class BannerView {
		readonly IGoogleMobileAdsBannerClient client = new AdClient();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) => client.LoadAd(request);

		public void Show() => client.ShowBannerView();

		public void Destroy() => client.DestroyBannerView();
	}

	public class InterstitialAd {
		readonly IGoogleMobileAdsInterstitialClient client = new AdClient();

		public InterstitialAd(string adUnitId) {
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) => client.LoadAd(request);

		public bool IsLoaded() => client.IsLoaded();

		public void Show() => client.ShowInterstitial();
	}
}
