using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The IGoogleMobileAdsInterstitialClient interface. This interface provides the methods
    /// that must be implemented by the platform-specific clients.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an interstitial ad using the specified ad unit ID.
        /// </summary>
        /// <param name='adUnitId'>
        /// The ad unit ID of the interstitial ad to be created.
        /// </param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an ad for the interstitial ad with the specified ad request.
        /// </summary>
        /// <param name='request'>
        /// The ad request to be used when loading the ad.
        /// </param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Checks if the interstitial ad has been loaded.
        /// </summary>
        /// <returns>
        /// True, if the interstitial ad has been loaded. Otherwise, false.
        /// </returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
