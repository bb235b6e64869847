using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The IGoogleMobileAdsBannerClient interface. This interface provides the methods
    /// that must be implemented by the platform-specific clients.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a banner view with the specified parameters.
        /// </summary>
        /// <param name='adUnitId'>
        /// The ID for the banner view's ad unit.
        /// </param>
        /// <param name='adSize'>
        /// The size of the banner view.
        /// </param>
        /// <param name='position'>
        /// The position of the banner view on the screen.
        /// </param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad into the banner view.
        /// </summary>
        /// <param name='request'>
        /// The ad request object.
        /// </param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view. It cannot be used to load additional ads.
        /// </summary>
        void DestroyBannerView();
    }
}
