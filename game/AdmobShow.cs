using GoogleMobileAds.Api;

/// <summary>
/// The game's AdMob ads: a banner at the bottom while the menu shows, and an interstitial that
/// the pause menu shows.
/// </summary>
public static class AdmobShow
{
    // Placeholders, to be replaced with the game's own ad unit ids.
    private const string BannerId = "YOUR_ADMOB_BANNER_ID";
    private const string InterstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";

    private static BannerView banner;
    private static InterstitialAd interstitial;

    /// <summary>
    /// The first call creates and loads the banner and loads an interstitial; each call shows the
    /// banner.
    /// </summary>
    public static void _showBanner()
    {
        if (banner == null)
        {
            banner = new BannerView(BannerId, AdSize.Banner, AdPosition.Bottom);
            banner.LoadAd(new AdRequest.Builder().Build());
            LoadInterstitial();
        }

        banner.Show();
    }

    public static void _hideBanner()
    {
        banner.Hide();
    }

    /// <summary>
    /// Shows the interstitial when one is loaded, then loads the next.
    /// </summary>
    public static void _showInterstit()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
            LoadInterstitial();
        }
    }

    private static void LoadInterstitial()
    {
        interstitial = new InterstitialAd(InterstitialId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }
}
