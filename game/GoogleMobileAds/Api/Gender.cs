namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumeration to specify an AdMob user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Male user.
        /// </summary>
        Male = 1,
        /// <summary>
        /// Female user.
        /// </summary>
        Female = 2,
    }
}
