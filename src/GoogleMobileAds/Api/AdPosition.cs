namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the ad position on the screen.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
