// Stand-in for the Google Mobile Ads plugin, which no registry serves: a request for an ad, with
// nothing to target.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
