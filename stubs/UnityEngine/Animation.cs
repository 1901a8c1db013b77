// Stand-in of the Unity engine (not Unity itself): named clips whose time runs with the frames;
// nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class AnimationClip : Object {
		/// <summary>
		/// Every clip is one second long in this stub; Unity takes a clip's length from its
		/// keyframes.
		/// </summary>
		public float length = 1f;
	}

	public class AnimationState {
		public string name;
		public float time;
		public float speed = 1f;
		public float length;
		internal bool playing;
	}

	public class Animation : Behaviour {
		AnimationClip defaultClip;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		public bool playAutomatically = true;

		public AnimationClip clip {
			get { return defaultClip; }
			set {
				defaultClip = value;
				if (value != null && this[value.name] == null)
					AddClip (value, value.name);
			}
		}

		public AnimationState this[string name] {
			get {
				AnimationState s;
				states.TryGetValue (name, out s);
				return s;
			}
		}

		public void AddClip (AnimationClip clip, string newName) {
			states[newName] = new AnimationState { name = newName, length = clip.length };
		}

		public bool isPlaying { get { return states.Values.Any (s => s.playing); } }

		public bool IsPlaying (string name) {
			return this[name] != null && this[name].playing;
		}

		public bool Play () {
			return clip != null && Play (clip.name);
		}

		public bool Play (string animation) {
			if (this[animation] == null)
				return false;
			foreach (AnimationState s in states.Values)
				s.playing = s.name == animation;
			return true;
		}

		/// <summary>
		/// Plays at once with no blending, unlike Unity, which fades over a fade length.
		/// </summary>
		public void CrossFade (string animation) {
			Play (animation);
		}

		public void Stop () {
			foreach (AnimationState s in states.Values) {
				s.playing = false;
				s.time = 0f;
			}
		}

		internal override void OnStart () {
			if (playAutomatically)
				Play ();
		}

		// Past its length, or below 0 when going back, a state stops and its time returns to 0.
		internal void Advance (float deltaTime) {
			foreach (AnimationState s in states.Values.Where (s => s.playing)) {
				s.time += s.speed * deltaTime;
				if (s.time > s.length || s.time < 0f) {
					s.playing = false;
					s.time = 0f;
				}
			}
		}

		internal override Component Clone () {
			Animation a = (Animation)base.Clone ();
			a.states = states.ToDictionary (p => p.Key, p => new AnimationState { name = p.Value.name, time = p.Value.time, speed = p.Value.speed, length = p.Value.length, playing = p.Value.playing });
			return a;
		}
	}

	public class Animator : Behaviour {
	}
}
