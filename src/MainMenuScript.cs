/*
 * Drives the main menu and hides the remove-ads button once that preference is 1. When ads are not
 * removed on Android or iOS, Start begins analytics and shows the MoPub banner and interstitials.
 * Analytics closes on pause or quit and restarts on resume there. The exit flag limits the Escape
 * interstitial to once per opening of the exit dialog, and ExitDialogueNo re-arms it.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {


    // buttons
    public GameObject removeAds;
    public GameObject restore ;

    public UnityEngine.GameObject exitDialougel;
    public AudioClip ClickSound;
    public Camera MainCam ;

    public GameObject PreviousCam ;
    public GameObject SelectionCamera ;

    private bool exit;

    void OnApplicationQuit() {

        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer )
        {
            Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");

             AGameUtils.closeAnalytics();

        }
            
    }

    void OnApplicationPause(bool pauseStatus) {

        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer )
        {
            if (pauseStatus)
                AGameUtils.closeAnalytics();
            else
                AGameUtils.initAnalytics();
        }
    }


	void Awake()
	{		
		registerEvents();
	}

	System.Collections.IEnumerator Delay()
	{
		yield return new WaitForSeconds(5.0f);
	}

	void Start ()
	{
		// StartCoroutine returns without waiting, so the lines below run in the same frame that
		// the five-second Delay begins.
		StartCoroutine(Delay());
		PlayerPrefs.SetString("endAd","cb");
 
		// GetInt returns 0 for a missing key, so the button stays visible until a purchase stores
		// 1.
		if(PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) == 1)
		{
			removeAds.gameObject.SetActive(false);
		}

        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer )
        {
        if(PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) != 1)
	        {
				AGameUtils.initAnalytics();
				MoPubAds.hideBanner(false);
				MoPubAds.showAd(MoPubAds._interstitialOnStartId,MoPubAds._locMainMenuScene);
				MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId,MoPubAds._locSelectionScene);
	        }
        }
		exit = true ;

    }
    void OnEnable()
	{
	}

    void Update () 
	{
		// GetKey is true on every frame the key is held, so the dialog is activated each of those
		// frames while the exit flag keeps the ad to one showing.
		if(Input.GetKey(KeyCode.Escape)){
			if(exit){
				MoPubAds.showAd(MoPubAds._interstitialOnExitId, MoPubAds._locMainMenuScene);
				Debug.Log("Exit");
				exit = false ;
			}
				exitDialougel.SetActive(true);
		}
	}
 
    public void playButtonAction()
    {
		Debug.Log("Play Button Hit");
		MainCam.audio.PlayOneShot(ClickSound);

        // Play hands control to the selection camera and deactivates this menu object, which also
        // stops this Update.
        SelectionCamera.SetActive(true);

        gameObject.SetActive(false);
    }

    public void feedbackButtonAction()
    {
		AGameUtils.SendFeedbackMail();
    }

    public void moreappsButtonAction()
    {
        AGameUtils.moreAppsLink();
    }

    public void removeadsButtonAction() {

		if( PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) == 0)
		{
			Debug.Log("Remove Ads called");
		}


    }

    public void restoreButtonAction() {
    }

    void OnDisable()
	{
    }

	void registerEvents()
	{
	}

	void removeEvents()
	{
	}

    public void restore_OnClickListener(GameObject sender) {

    }

    public void StoreSuccessfullEventListener(string sku_Id) {

		Debug.Log("StoreSuccessfullEventListener" + PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));
	 	// Storing 1 makes later Starts skip the ad setup and hide the button, and Save writes it
	 	// out at once.
	 	PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag,1);

		PlayerPrefs.Save();

		MoPubAds.hideBanner(true);

		removeAds.gameObject.SetActive(false);

    }

	public void ExitDialogueYes()
	{
		Application.Quit();
	}

	public void ExitDialogueNo()
	{
		exit = true ;
		exitDialougel.SetActive(false);
	}
}
