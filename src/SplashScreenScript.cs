/*
 * Sets a top-left banner and preloads three interstitial ads, each tied to a scene location, then
 * loads build scene 1 after 1.5 seconds.
 */
using UnityEngine;

public class SplashScreenScript : MonoBehaviour {
	

	void Start() {
		MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft); 
		MoPubAds.loadAd (MoPubAds._interstitialOnStartId, MoPubAds._locMainMenuScene);
		MoPubAds.loadAd (MoPubAds._interstitialOnSelectionId, MoPubAds._locSelectionScene);
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId, MoPubAds._locGameOver);

		// Invoke finds replaceScene by its name string, so renaming that method would stop the
		// transition.
		Invoke ("replaceScene", 1.5f);
		
		
	}
	private void replaceScene(){
		
		Application.LoadLevel(1);
		
		
	}
	
	
	
}
