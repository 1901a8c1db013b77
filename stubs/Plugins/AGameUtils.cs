// Stand-in of the native analytics, mail and store-link plugin (not that plugin): nothing is sent or
// opened; each call is written to the log.
using UnityEngine;

public static class AGameUtils {

	public static void initAnalytics () {
		Debug.Log ("AGameUtils.initAnalytics");
	}

	public static void closeAnalytics () {
		Debug.Log ("AGameUtils.closeAnalytics");
	}

	public static void SendFeedbackMail () {
		Debug.Log ("AGameUtils.SendFeedbackMail");
	}

	public static void moreAppsLink () {
		Debug.Log ("AGameUtils.moreAppsLink");
	}

	public static void rateUsLink () {
		Debug.Log ("AGameUtils.rateUsLink");
	}
}
