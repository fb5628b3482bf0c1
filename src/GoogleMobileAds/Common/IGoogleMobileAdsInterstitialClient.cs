namespace GoogleMobileAds.Common
{
    /// <summary>
    /// An interface for the native client for GoogleMobileAds interstitial classes.
    /// 
    /// Intended for internal use.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// The interstitial is created before LoadAd; IsLoaded tells whether ShowInterstitial has
        /// an ad to show.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(Api.AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
