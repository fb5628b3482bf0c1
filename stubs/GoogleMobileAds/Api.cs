// Plain stand-ins for the Google Mobile Ads plugin's classes, an ad service that is not rebuilt here.
// The interfaces in src/ name them; no member of them is called.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
