// Stand-in of the ad service's plugin (not that service): no ad is loaded or shown; each call is
// written to the log with its arguments.
using UnityEngine;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds {

	public const string _bannerAdUnitId = "banner";
	public const string _interstitialOnStartId = "interstitialOnStart";
	public const string _interstitialOnSelectionId = "interstitialOnSelection";
	public const string _interstitialOnGpEndId = "interstitialOnGpEnd";
	public const string _interstitialOnExitId = "interstitialOnExit";
	public const string _locMainMenuScene = "MainMenuScene";
	public const string _locSelectionScene = "SelectionScene";
	public const string _locGameOver = "GameOver";

	public static void initBanner (string adUnitId, MoPubAdPosition position) {
		Debug.Log ("MoPubAds.initBanner " + adUnitId + " " + position);
	}

	public static void loadAd (string adUnitId, string location) {
		Debug.Log ("MoPubAds.loadAd " + adUnitId + " " + location);
	}

	public static void showAd (string adUnitId, string location) {
		Debug.Log ("MoPubAds.showAd " + adUnitId + " " + location);
	}

	public static void hideBanner (bool hide) {
		Debug.Log ("MoPubAds.hideBanner " + hide);
	}
}
