// Stand-in of the Unity engine (not Unity itself): sound, cameras, renderers and text, which draw and
// play nothing; each sound asked for is written to the log.
using System.Linq;

namespace UnityEngine {

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void Play () {
			Debug.Log ("AudioSource " + name + " plays " + (clip ? clip.name : "its clip"));
		}

		public void Stop () {
			Debug.Log ("AudioSource " + name + " stops");
		}

		public void PlayOneShot (AudioClip clip) {
			Debug.Log ("AudioSource " + name + " plays " + (clip ? clip.name : "nothing"));
		}
	}

	public class Camera : Behaviour {
		// The active, enabled camera tagged "MainCamera".
		public static Camera main {
			get {
				GameObject g = GameObject.all.FirstOrDefault (o => o.activeInHierarchy && o.tag == "MainCamera" && o.GetComponent<Camera> () && o.GetComponent<Camera> ().enabled);
				return g != null ? g.GetComponent<Camera> () : null;
			}
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class TextMesh : Component {
		public string text;
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
		public int fontSize = 14;
	}
}
