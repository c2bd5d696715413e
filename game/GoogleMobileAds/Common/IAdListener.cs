namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Ad lifecycle events a client raises toward listeners; the order runs loaded or failed, then
    /// opened, closing, closed, or left application.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad is successfully received and loaded into the ad view.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed.
        /// </summary>
        /// <param name="message">Message.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Standard Mobile Ads SDK callback.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when the user is about to return to the application after clicking on an ad.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad leaves the application (e.g., to go to the browser).
        /// </summary>
        void FireAdLeftApplication();
    }
}
