// Stand-in for the Google Mobile Ads plugin and its ad network: it fetches no ad and logs what it would show.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public readonly int width, height;
        AdSize(int width, int height) { this.width = width; this.height = height; }
        public static readonly AdSize Banner = new AdSize(320, 50);
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly IGoogleMobileAdsBannerClient client = new AdClient();
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => client.CreateBannerView(adUnitId, adSize, position);
        public void LoadAd(AdRequest request) => client.LoadAd(request);
    }

    public class InterstitialAd
    {
        readonly IGoogleMobileAdsInterstitialClient client = new AdClient();
        public InterstitialAd(string adUnitId) => client.CreateInterstitialAd(adUnitId);
        public void LoadAd(AdRequest request) => client.LoadAd(request);
        public bool IsLoaded() => client.IsLoaded();
        public void Show() => client.ShowInterstitial();
    }
}

namespace GoogleMobileAds.Common
{
    internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        string banner;
        bool loaded;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) => banner = $"banner {adSize.width}x{adSize.height} at {position}";
        public void CreateInterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            // Marks the ad loaded at once without any request; the real plugin loads
            // asynchronously and IsLoaded stays false until an ad arrives.
            loaded = true;
            if (banner != null) ShowBannerView();
        }

        public bool IsLoaded() => loaded;
        public void ShowBannerView() => Debug.Log(banner);
        public void ShowInterstitial() => Debug.Log("interstitial");
        public void HideBannerView() { }
        public void DestroyBannerView() => loaded = false;
        public void DestroyInterstitial() => loaded = false;
    }
}
