namespace GoogleMobileAds.Common
{
    /// <summary>
    /// An interface for the native client for GoogleMobileAdsBanner classes.
    /// 
    /// Intended for internal use.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// A banner view is created before LoadAd, show, hide or destroy act on it.
        /// </summary>
        void CreateBannerView(string adUnitId, Api.AdSize adSize, Api.AdPosition position);

        void LoadAd(Api.AdRequest request);

        void ShowBannerView();

        /// <summary>
        /// Hiding keeps the view so ShowBannerView can show it again; DestroyBannerView releases
        /// it.
        /// </summary>
        void HideBannerView();

        void DestroyBannerView();
    }
}
