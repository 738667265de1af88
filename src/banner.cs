/*
 * Requests a standard banner ad anchored at the bottom of the screen when the object starts.
 */
using UnityEngine;
//banner reklam sınıfı
public class banner : MonoBehaviour {
	void Start()
	{
		GoogleMobileAds.Api.BannerView bannerView = new GoogleMobileAds.Api.BannerView("ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID", GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Bottom);
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}

}
