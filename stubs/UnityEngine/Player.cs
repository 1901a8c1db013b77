// Stand-in of the Unity engine (not Unity itself): the frame loop that the host drives (Player),
// time, input, saved preferences, level loading and the log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	// The host's part, not in Unity's API: it runs the frames.
	public static class Player {
		internal static int frameCount;

		public static void Frame () {
			foreach (Behaviour b in Behaviours ())
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					b.OnStart ();
				}
			Physics.Contacts ();
			Each ("Update");
			MonoBehaviour.RunDue ();
			foreach (Animation a in Behaviours ().OfType<Animation> ())
				if (a.enabled && a.gameObject.activeInHierarchy)
					a.Advance (Time.deltaTime);
			Each ("LateUpdate");
			Object.Flush ();
			Application.Flush ();
			Time.now += Time.deltaTime;
			frameCount++;
		}

		public static void Run (float seconds) {
			for (int i = (int)Math.Round (seconds / 0.02f); i > 0; i--)
				Frame ();
		}

		static List<Behaviour> Behaviours () {
			return GameObject.all.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Behaviour> ()).ToList ();
		}

		static void Each (string message) {
			foreach (MonoBehaviour m in Behaviours ().OfType<MonoBehaviour> ())
				if (!m.destroyed && m.started && m.enabled && m.gameObject.activeInHierarchy)
					m.Message (message, null);
		}

		// An empty scene and fresh engine state, for the tests.
		internal static void Reset () {
			GameObject.all.Clear ();
			Object.pending.Clear ();
			MonoBehaviour.Clear ();
			Physics.Clear ();
			PlayerPrefs.DeleteAll ();
			Input.Clear ();
			Time.now = 0;
			Time.timeScale = 1f;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.internetReachability = NetworkReachability.NotReachable;
			Application.LoadLevel (0);
			Application.Flush ();
		}
	}

	public static class Time {
		internal static double now;
		public static float timeScale = 1f;
		/// <summary>
		/// This is a fixed 0.02 seconds scaled by timeScale, where Unity measures the real frame
		/// time. At timeScale 0 a frame adds no time.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float time { get { return (float)now; } }
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		static object pending;
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
		public static string loadedLevelName { get; private set; }
		public static int loadedLevel { get; private set; }

		public static void LoadLevel (string name) {
			pending = name;
		}

		public static void LoadLevel (int index) {
			pending = index;
		}

		/// <summary>
		/// Unlike Unity, the process keeps running: objects get OnApplicationQuit and the call is
		/// only logged.
		/// </summary>
		public static void Quit () {
			foreach (GameObject g in GameObject.all.ToArray ())
				g.Broadcast ("OnApplicationQuit", null);
			Debug.Log ("Application.Quit");
		}

		// At the end of the frame: every object of the scene is destroyed.
		internal static void Flush () {
			if (pending == null)
				return;
			foreach (GameObject g in GameObject.all.Where (g => g.transform.parent == null).ToArray ())
				Object.DestroyNow (g);
			loadedLevelName = pending as string;
			loadedLevel = pending is int ? (int)pending : -1;
			pending = null;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) {
			object v;
			return values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "") {
			object v;
			return values.TryGetValue (key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		/// <summary>
		/// The body is empty, so values stay in memory only, where Unity writes them to disk.
		/// </summary>
		public static void Save () {
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	public static class Screen {
		public static int width { get; private set; }
		public static int height { get; private set; }

		static Screen () {
			SetResolution (960, 640, true);
		}

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		static Dictionary<string, float> axes = new Dictionary<string, float> ();
		static Dictionary<KeyCode, int> keys = new Dictionary<KeyCode, int> ();

		/// <summary>
		/// An axis that was never set reads 0 here, while Unity rejects an axis name that is not
		/// set up. Values come back unsmoothed.
		/// </summary>
		public static float GetAxis (string axisName) {
			float v;
			axes.TryGetValue (axisName, out v);
			return v;
		}

		public static bool GetKey (KeyCode key) {
			return keys.ContainsKey (key);
		}

		// A key is down in the frame it was pressed.
		public static bool GetKeyDown (KeyCode key) {
			int frame;
			return keys.TryGetValue (key, out frame) && frame == Player.frameCount;
		}

		// The host's part: the device's axes and keys.
		public static void SetAxis (string axisName, float value) {
			axes[axisName] = value;
		}

		public static void SetKey (KeyCode key, bool down) {
			if (!down)
				keys.Remove (key);
			else if (!keys.ContainsKey (key))
				keys[key] = Player.frameCount;
		}

		internal static void Clear () {
			axes.Clear ();
			keys.Clear ();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void DrawRay (Vector3 start, Vector3 dir, Color color = default(Color), float duration = 0f) {
		}

		public static void DrawLine (Vector3 start, Vector3 end, Color color = default(Color)) {
		}
	}

	public static class Handheld {
		/// <summary>
		/// Logs instead of vibrating, and the crash fact reads this line back from the log.
		/// </summary>
		public static void Vibrate () {
			Debug.Log ("Handheld.Vibrate");
		}
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {
		}
	}
}
