namespace GoogleMobileAds.Common
{
    /// <summary>
    /// An interface for interacting with ad events coming from the native client.
    /// 
    /// Intended for internal use.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Processes when an ad request loads an ad.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Processes when an ad request fails to load an ad.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Processes when an ad request opens an adMob app.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Processes when an ad request closes an AdMob app.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Processes when an ad has been closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Processes when a user is directed to leave the application by a AD.
        /// </summary>
        void FireAdLeftApplication();

    }
}
