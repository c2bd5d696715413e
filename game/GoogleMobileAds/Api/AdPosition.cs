namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumeration to specify where on the screen ads are displayed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Display banner at the top of the view.
        /// </summary>
        Top = 0,
        /// <summary>
        /// Display banner at the bottom of the view.
        /// </summary>
        Bottom = 1,
    }
}
