// Stand-in for the Google Mobile Ads SDK, which is not on these machines: no ad is fetched or
// drawn. A load always succeeds; the banner prints whether it is visible; an interstitial that is
// shown opens and closes at once and is then no longer loaded.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private readonly IAdListener listener;

        private bool loaded;

        private bool visible;

        public AdClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            Debug.Log($"Ad: banner {adUnitId}, {adSize.Width}x{adSize.Height} at the {position}");
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            Debug.Log("Ad: interstitial " + adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        public void ShowBannerView()
        {
            SetVisible(true);
        }

        public void HideBannerView()
        {
            SetVisible(false);
        }

        public void DestroyBannerView()
        {
            SetVisible(false);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            Debug.Log("Ad: interstitial shown");
            listener.FireAdOpened();
            loaded = false;
            listener.FireAdClosed();
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }

        private void SetVisible(bool value)
        {
            visible = value;
            Debug.Log("Ad: banner visible: " + visible);
        }
    }
}
