namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // This client handles the Google Mobile Ads SDK calls.
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
