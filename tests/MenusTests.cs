/*
 * Drives the menu flow: splash-screen ad loading, main menu buttons, escape handling, ad removal,
 * the return path to truck selection, level selection, SceneManager panel switching and the
 * rate-us dialog. Ad and analytics calls are checked only through the lines they write to the
 * captured console, by searching Log or counting matches with Count. Mobile paths are reached by
 * setting Application.platform to Android.
 */
using UnityEngine;
using Xunit;

// Menus and flow: J01-J09.
public class MenusTests : Scene {

	/// <summary>
	/// Builds a main menu with its fields wired: the remove-ads button active, the exit dialog and
	/// selection camera inactive, and a main camera with an AudioSource through which the click is
	/// logged. Each call adds a fresh menu, and earlier ones stay in the scene.
	/// </summary>
	MainMenuScript Menu () {
		MainMenuScript m = Go ("Menu").AddComponent<MainMenuScript> ();
		m.removeAds = Go ("RemoveAds");
		m.exitDialougel = Off ("ExitDialog");
		m.MainCam = Go ("MainCam", typeof(Camera), typeof(AudioSource)).GetComponent<Camera> ();
		m.ClickSound = new AudioClip { name = "click" };
		m.SelectionCamera = Off ("SelectionCamera");
		return m;
	}

	[Fact]
	public void Splash_LoadsAdsThenSceneOne () {
		Go ("Splash", typeof(SplashScreenScript));
		// After 1.4 s the banner and three ad loads must already be logged while scene 0 is still
		// loaded. Scene 1 loads only by 1.6 s.
		Player.Run (1.4f);
		Assert.Contains ("MoPubAds.initBanner banner TopLeft", Log);
		Assert.Equal (3, Count ("MoPubAds.loadAd"));
		Assert.Equal (0, Application.loadedLevel);
		Player.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenu_AdsOnlyOnMobileWhileNotRemoved () {
		// Off mobile, the menu still writes "cb" to endAd but must log no MoPubAds call.
		Menu ();
		Frames ();
		Assert.Equal ("cb", PlayerPrefs.GetString ("endAd"));
		Assert.DoesNotContain ("MoPubAds", Log);
		Application.platform = RuntimePlatform.Android;
		Menu ();
		Frames ();
		Assert.Contains ("AGameUtils.initAnalytics", Log);
		Assert.Contains ("MoPubAds.hideBanner False", Log);
		Assert.Contains ("MoPubAds.showAd interstitialOnStart MainMenuScene", Log);
		Assert.Contains ("MoPubAds.loadAd interstitialOnSelection SelectionScene", Log);
		// With remove-ads stored, the third menu hides its button and shows no interstitial. The
		// single showAd counted comes from the earlier Android menu.
		PlayerPrefs.SetInt (GameConstants.remove_Ads_Preference_Tag, 1);
		MainMenuScript removed = Menu ();
		Frames ();
		Assert.False (removed.removeAds.activeSelf);
		Assert.Equal (1, Count ("MoPubAds.showAd"));
	}

	[Fact]
	public void MainMenu_PlayShowsSelection () {
		MainMenuScript m = Menu ();
		Frames ();
		m.playButtonAction ();
		Assert.Contains ("AudioSource MainCam plays click", Log);
		Assert.True (m.SelectionCamera.activeSelf);
		Assert.False (m.gameObject.activeSelf);
	}

	[Fact]
	public void MainMenu_EscapeShowsExitDialogAndAdOnce () {
		MainMenuScript m = Menu ();
		Frames ();
		Input.SetKey (KeyCode.Escape, true);
		// Holding Escape for three frames must open the dialog with one exit interstitial, not one
		// per frame. A fresh press after closing shows a second.
		Frames (3);
		Assert.True (m.exitDialougel.activeSelf);
		Assert.Equal (1, Count ("showAd interstitialOnExit"));
		Input.SetKey (KeyCode.Escape, false);
		m.ExitDialogueNo ();
		Assert.False (m.exitDialougel.activeSelf);
		Input.SetKey (KeyCode.Escape, true);
		Frames ();
		Assert.Equal (2, Count ("showAd interstitialOnExit"));
		m.ExitDialogueYes ();
		Assert.Contains ("Application.Quit", Log);
	}

	[Fact]
	public void MainMenu_LinksPurchaseAndMobileAnalytics () {
		MainMenuScript m = Menu ();
		Frames ();
		m.feedbackButtonAction ();
		m.moreappsButtonAction ();
		m.removeadsButtonAction ();
		// Pausing on the default platform must not close analytics; only the later Android pause
		// does.
		m.SendMessage ("OnApplicationPause", true);
		Assert.Contains ("AGameUtils.SendFeedbackMail", Log);
		Assert.Contains ("AGameUtils.moreAppsLink", Log);
		Assert.Contains ("Remove Ads called", Log);
		Assert.DoesNotContain ("closeAnalytics", Log);
		// A "removeads" purchase stores the preference, hides the banner and hides the button.
		m.StoreSuccessfullEventListener ("removeads");
		Assert.Equal (1, PlayerPrefs.GetInt (GameConstants.remove_Ads_Preference_Tag));
		Assert.Contains ("MoPubAds.hideBanner True", Log);
		Assert.False (m.removeAds.activeSelf);
		Application.platform = RuntimePlatform.Android;
		m.SendMessage ("OnApplicationPause", true);
		Assert.Contains ("AGameUtils.closeAnalytics", Log);
		m.SendMessage ("OnApplicationPause", false);
		// The second closeAnalytics follows Application.Quit, while initAnalytics appears exactly
		// once in the whole log.
		Application.Quit ();
		Assert.Equal (2, Count ("AGameUtils.closeAnalytics"));
		Assert.Equal (1, Count ("AGameUtils.initAnalytics"));
	}

	/// <summary>
	/// All three objects start active. A value of 1 must leave only the truck selection on, while 0
	/// must keep the canvas and camera on and turn the truck selection off.
	/// </summary>
	[Theory]
	[InlineData (1)]
	[InlineData (0)]
	public void MainManager_OpensTruckSelectionOrMenu (int back) {
		LevelSelectionScript.BackToTruckSelectionCheck = back;
		MainManager m = Go ("Manager").AddComponent<MainManager> ();
		m.MainMenuCanvas = Go ("Canvas");
		m.MainCam = Go ("Cam");
		m.TruckSelection = Go ("Trucks");
		Frames ();
		Assert.Equal (back == 1, m.TruckSelection.activeSelf);
		Assert.Equal (back != 1, m.MainMenuCanvas.activeSelf && m.MainCam.activeSelf);
	}

	[Fact]
	public void LevelSelection_StoresLevelAndLoads () {
		LevelSelectionScript s = Go ("Levels").AddComponent<LevelSelectionScript> ();
		// The index is stored in "level" and GamePlay loads a frame later. Going back sets the
		// static flag that MainManager reads to 1 and loads MainMenu.
		s.levelButtonAction (3);
		Frames ();
		Assert.Equal (3, PlayerPrefs.GetInt ("level"));
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		s.backButtonAction ();
		Frames ();
		Assert.Equal (1, LevelSelectionScript.BackToTruckSelectionCheck);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SceneManager_SwitchesPanelsAndResetsGamePlay () {
		PlayerPrefs.SetInt ("level", 1);
		SceneManager sm = Go ("SceneManager").AddComponent<SceneManager> ();
		sm.MainMenu = Go ("MainMenu");
		sm.LevelSelection = Go ("LevelSelection");
		sm.GamePlay = Go ("GamePlay");
		sm.GamePlayObject = Off ("Level");
		sm.PlowTruck = Off ("Plow");
		sm.env = Go ("Env").AddComponent<Environment> ();
		sm.env.levelEnvironments = new[] { Environment.EnvironmentStates.day, Environment.EnvironmentStates.night };
		Frames ();
		Assert.True (sm.MainMenu.activeSelf);
		Assert.False (sm.LevelSelection.activeSelf || sm.GamePlay.activeSelf);
		GameObject old = sm.GamePlay;
		// LoadGamePlay must destroy the old GamePlay, which then compares false, and replace it
		// with an active clone of the inactive GamePlayObject. Level 1 picks night from the
		// two-entry array.
		sm.LoadGamePlay ();
		Frames ();
		Assert.False (old);
		Assert.Equal ("Level(Clone)", sm.GamePlay.name);
		Assert.True (sm.GamePlay.activeSelf && sm.PlowTruck.activeSelf);
		Assert.False (sm.MainMenu.activeSelf);
		Assert.Equal (Environment.EnvironmentStates.night, Environment.CurrentEnvironment);
		GameOverDialouge dialog = Go ("GameOver").AddComponent<GameOverDialouge> ();
		old = sm.GamePlay;
		// The dialog is given no reference to the SceneManager, yet restart must swap in a new
		// GamePlay, and the main-menu button must show level selection.
		dialog.restartButtonAction ();
		Assert.NotSame (old, sm.GamePlay);
		dialog.mainmeuButtonAction ();
		Assert.True (sm.LevelSelection.activeSelf);
		Assert.False (sm.GamePlay.activeSelf);
	}

	[Fact]
	public void RateUs_RatesOrClosesToGameOver () {
		RateUsScript r = Go ("RateUs").AddComponent<RateUsScript> ();
		r.gameover = Off ("GameOver");
		r.RateUsDialogue = Go ("Dialog");
		// Not now shows the game-over object. Feedback and rate-us each close the dialog, and
		// rating also stores "rated" and deactivates this object.
		r.notNowAction ();
		Assert.True (r.gameover.activeSelf);
		Assert.False (r.RateUsDialogue.activeSelf);
		r.RateUsDialogue.SetActive (true);
		r.feedbackAction ();
		Assert.Contains ("AGameUtils.SendFeedbackMail", Log);
		Assert.False (r.RateUsDialogue.activeSelf);
		r.rateUsAction ();
		Assert.Equal ("rated", PlayerPrefs.GetString ("rateUsDialog"));
		Assert.Contains ("AGameUtils.rateUsLink", Log);
		Assert.False (r.gameObject.activeSelf);
	}
}
