using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Requests the top banner in Awake, before this object's own Start runs.
/// </summary>
public class AdMobController : MonoBehaviour {

	public BannerView bannerView;
	
	// Use this for initialization
	void Awake () {
		RequestBanner(); // Create a 320x50 banner at the top of the screen.
	}

	// Create and load a banner ad.
	private void RequestBanner() {
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
			// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
			// Load the banner with the request.
		bannerView.LoadAd(request);

	}

	private void RequestInterstitial () {
		string adUnitID = "ca-app-pub-0000000000000000/0000000000";
		InterstitialAd interstitial = new InterstitialAd (adUnitID);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (request);
		ShowInterstitial (interstitial);
	}

	/// <summary>
	/// Show only if loading has finished; an ad still loading is not shown.
	/// </summary>
	private void ShowInterstitial (InterstitialAd interstitial){
		if (interstitial.IsLoaded()){
			interstitial.Show();
		}
	}
}
