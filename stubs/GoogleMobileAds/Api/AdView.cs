// Stand-in for the Google Mobile Ads plugin, which no registry serves: what BannerView and
// InterstitialAd share, listening to their client and printing what it reports.
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public abstract class AdView : IAdListener
    {
        void IAdListener.FireAdLoaded() => Report("loaded");

        void IAdListener.FireAdFailedToLoad(string message) => Report("failed to load: " + message);

        void IAdListener.FireAdOpened() => Report("opened");

        void IAdListener.FireAdClosing() => Report("closing");

        void IAdListener.FireAdClosed() => Report("closed");

        void IAdListener.FireAdLeftApplication() => Report("left the application");

        private void Report(string what)
        {
            Debug.Log(GetType().Name + ": " + what);
        }
    }
}
