namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // This client handles the Google Mobile Ads SDK calls.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
