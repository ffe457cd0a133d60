// Stand-in for the Mobile Ads plug-in. There is no ad network here: a banner only says what it
// requested, and an interstitial never loads.
namespace GoogleMobileAds.Api {
	public enum AdSize { Banner }
	public enum AdPosition { Top }

	public class AdRequest {
		public class Builder {
			public AdRequest Build() => new();
		}
	}

	public class BannerView(string adUnitId, AdSize size, AdPosition position) {
		public void LoadAd(AdRequest request) => Console.WriteLine($"Ad: {size} requested at the {position} for {adUnitId}");
	}

	public class InterstitialAd {
		public InterstitialAd(string adUnitId) {}
		public void LoadAd(AdRequest request) {}
		public bool IsLoaded() => false;
		public void Show() {}
	}
}
