namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The ad listener interface.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad is received.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opened an overlay that covers
        /// the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an ad is in the process of leaving the
        /// application.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when the user is about to return to the
        /// application after tapping on an ad.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad leaves the application
        /// (for example, to open the App Store or Play Store).
        /// </summary>
        void FireAdLeftApplication();
    }
}
