// Stand-in of the Unity engine (not Unity itself): objects, the hierarchy and the script messages,
// with only the members that the game scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		static int ids;
		int id = ++ids;
		string objectName;
		internal bool destroyed;
		internal static List<KeyValuePair<Object, double>> pending = new List<KeyValuePair<Object, double>> ();

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public int GetInstanceID () {
			return id;
		}

		static bool Alive (Object o) {
			return (object)o != null && !o.destroyed;
		}

		public static implicit operator bool (Object o) {
			return Alive (o);
		}

		public static bool operator == (Object a, Object b) {
			return Alive (a) && Alive (b) ? ReferenceEquals (a, b) : !Alive (a) && !Alive (b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode () {
			return id;
		}

		public override string ToString () {
			return name + " (" + GetType ().Name + ")";
		}

		// Carried out at the end of the frame, or once the delay has passed.
		public static void Destroy (Object obj, float t = 0f) {
			if ((object)obj != null)
				pending.Add (new KeyValuePair<Object, double> (obj, Time.now + t));
		}

		internal static void Flush () {
			foreach (KeyValuePair<Object, double> p in pending.ToArray ()) {
				if (Time.now >= p.Value - 1e-4) {
					pending.Remove (p);
					DestroyNow (p.Key);
				}
			}
		}

		internal static void DestroyNow (Object obj) {
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go == null) {
				Component c = (Component)obj;
				Behaviour b = c as Behaviour;
				if (b != null && b.enabled && c.gameObject.activeInHierarchy)
					b.Send ("OnDisable");
				c.gameObject.components.Remove (c);
				c.destroyed = true;
				return;
			}
			if (go.activeInHierarchy)
				go.Changed (false);
			go.transform.Attach (null);
			go.MarkDestroyed ();
		}

		// Copies a GameObject with its children and components; fields that point inside the copy
		// are pointed at the copies.
		public static Object Instantiate (Object original) {
			// Only a GameObject can be passed in this stub; a component throws an
			// InvalidCastException, whereas Unity copies the component's object and returns the
			// copied component.
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = source.Copy (map);
			foreach (Object o in map.Values.ToArray ())
				Remap (o, map);
			copy.name = source.name + "(Clone)";
			if (copy.activeInHierarchy)
				copy.Changed (true);
			return copy;
		}

		static void Remap (object o, Dictionary<Object, Object> map) {
			for (Type t = o.GetType (); t != typeof(Object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue (o);
					Object found;
					if (v is Object && map.TryGetValue ((Object)v, out found))
						f.SetValue (o, found);
					// Only fields holding an Object or an Object array are pointed into the copy;
					// a List of objects keeps its old references, unlike Unity, which remaps
					// serialized lists too.
					Object[] array = v as Object[];
					if (array != null) {
						Array copy = (Array)array.Clone ();
						for (int i = 0; i < array.Length; i++)
							if ((object)array[i] != null && map.TryGetValue (array[i], out found))
								copy.SetValue (found, i);
						f.SetValue (o, copy);
					}
				}
			}
		}

		internal Object CloneObject () {
			// MemberwiseClone copies every field, private and unserialized ones included; Unity's
			// Instantiate copies only serialized fields, and the rest keep their initial values.
			Object o = (Object)MemberwiseClone ();
			o.id = ++ids;
			return o;
		}
	}

	public sealed class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		Transform ownTransform;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; }

		public GameObject (string name, params Type[] components) {
			this.name = name;
			activeSelf = true;
			ownTransform = new Transform ();
			ownTransform.gameObject = this;
			this.components.Add (ownTransform);
			all.Add (this);
			foreach (Type t in components)
				AddComponent (t);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public Animation animation { get { return GetComponent<Animation> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
				Changed (!was);
		}

		// Awake and OnEnable, or OnDisable, for this object and the children that follow it.
		internal void Changed (bool on) {
			foreach (Component c in components.ToArray ()) {
				Behaviour b = c as Behaviour;
				if (b != null)
					b.Activate (on);
			}
			foreach (Transform t in transform)
				if (t.gameObject.activeSelf)
					t.gameObject.Changed (on);
		}

		internal void MarkDestroyed () {
			foreach (Transform t in transform)
				t.gameObject.MarkDestroyed ();
			foreach (Component c in components)
				c.destroyed = true;
			destroyed = true;
			all.Remove (this);
		}

		internal GameObject Copy (Dictionary<Object, Object> map) {
			GameObject go = new GameObject (name);
			go.tag = tag;
			go.activeSelf = activeSelf;
			map[this] = go;
			map[transform] = go.transform;
			go.transform.localPosition = transform.localPosition;
			go.transform.localRotation = transform.localRotation;
			go.transform.localScale = transform.localScale;
			foreach (Component c in components) {
				if (c is Transform)
					continue;
				Component k = c.Clone ();
				k.gameObject = go;
				go.components.Add (k);
				map[c] = k;
			}
			foreach (Transform t in transform)
				t.gameObject.Copy (map).transform.Attach (go.transform);
			return go;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type componentType) {
			Component c = (Component)Activator.CreateInstance (componentType);
			c.gameObject = this;
			components.Add (c);
			Behaviour b = c as Behaviour;
			if (b != null && activeInHierarchy)
				b.Activate (true);
			return c;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T GetComponentInChildren<T> () {
			return GetComponentsInChildren<T> ().FirstOrDefault ();
		}

		public T[] GetComponentsInChildren<T> () {
			List<T> list = new List<T> ();
			Collect (list);
			return list.ToArray ();
		}

		void Collect<T> (List<T> list) {
			if (!activeInHierarchy)
				return;
			list.AddRange (components.OfType<T> ());
			foreach (Transform t in transform)
				t.gameObject.Collect (list);
		}

		// Goes to every MonoBehaviour of the object, enabled or not.
		internal bool Broadcast (string methodName, object value) {
			bool received = false;
			foreach (Component c in components.ToArray ()) {
				MonoBehaviour m = c as MonoBehaviour;
				if (m != null && !m.destroyed && m.Message (methodName, value))
					received = true;
			}
			return received;
		}

		public void SendMessage (string methodName, object value = null) {
			// A missing receiver is written as a plain log line in this stub; Unity logs it as an
			// error.
			if (!Broadcast (methodName, value))
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// A name containing "/" is compared whole in this stub; Unity reads it as a path down the
		/// hierarchy.
		/// </summary>
		public static GameObject Find (string name) {
			return all.FirstOrDefault (g => g.activeInHierarchy && g.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return FindGameObjectWithTag (tag);
		}

		/// <summary>
		/// Any string works as a tag in this stub, and a tag no object has gives null; Unity throws
		/// for a tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return all.FirstOrDefault (g => g.activeInHierarchy && g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return all.Where (g => g.activeInHierarchy && g.tag == tag).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () {
			return gameObject.GetComponentInChildren<T> ();
		}

		public T[] GetComponentsInChildren<T> () {
			return gameObject.GetComponentsInChildren<T> ();
		}

		public void SendMessage (string methodName, object value = null) {
			gameObject.SendMessage (methodName, value);
		}

		internal virtual Component Clone () {
			return (Component)CloneObject ();
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		internal bool awake, started;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (gameObject.activeInHierarchy)
					Send (value ? "OnEnable" : "OnDisable");
			}
		}

		internal void Activate (bool on) {
			if (on && !awake) {
				awake = true;
				Send ("Awake");
			}
			if (isEnabled)
				Send (on ? "OnEnable" : "OnDisable");
		}

		internal virtual void Send (string message) {
		}

		internal virtual void OnStart () {
		}

		internal override Component Clone () {
			Behaviour b = (Behaviour)base.Clone ();
			b.awake = b.started = false;
			return b;
		}
	}

	public class MonoBehaviour : Behaviour {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public string method;
			public double time;
			public int frame;
		}

		static List<Routine> routines = new List<Routine> ();
		static Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo> ();

		/// <summary>
		/// Returns nothing in this stub, and there is no StopCoroutine; Unity's StartCoroutine
		/// returns a Coroutine.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Routine r = new Routine { owner = this, steps = routine };
			if (Step (r))
				routines.Add (r);
		}

		public void Invoke (string methodName, float time) {
			routines.Add (new Routine { owner = this, method = methodName, time = Time.now + time });
		}

		static bool Step (Routine r) {
			if (!r.steps.MoveNext ())
				return false;
			// Any yielded value other than WaitForSeconds waits just one frame in this stub; Unity
			// waits for an AsyncOperation or a yielded coroutine to finish.
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.time = Time.now + (wait != null ? wait.seconds : 0f);
			r.frame = Player.frameCount + 1;
			return true;
		}

		// Coroutines and Invokes that are due; those of a destroyed or inactive object stop.
		internal static void RunDue () {
			foreach (Routine r in routines.ToArray ()) {
				bool due = Player.frameCount >= r.frame && Time.now >= r.time - 1e-4;
				if (!r.owner || (r.method == null && !r.owner.gameObject.activeInHierarchy)) {
					routines.Remove (r);
				} else if (due && r.method != null) {
					routines.Remove (r);
					r.owner.Message (r.method, null);
				} else if (due && !Step (r)) {
					routines.Remove (r);
				}
			}
		}

		internal static void Clear () {
			routines.Clear ();
		}

		internal override void Send (string message) {
			Message (message, null);
		}

		internal override void OnStart () {
			Message ("Start", null);
		}

		// Finds the method by name on the script's class or its bases, whatever its access.
		internal bool Message (string methodName, object value) {
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string> (GetType (), methodName);
			MethodInfo m;
			if (!methods.TryGetValue (key, out m)) {
				for (Type t = GetType (); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (x => x.Name == methodName && x.GetParameters ().Length <= 1);
				methods[key] = m;
			}
			if (m == null)
				return false;
			m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new object[] { value }, null);
			return true;
		}
	}

	public class Transform : Component, IEnumerable {
		Transform parentTransform;
		List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal Transform () {
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			// World position and rotation are kept but localScale is not, unlike Unity, which also
			// adjusts the scale to keep the world scale.
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				Attach (value);
				position = p;
				rotation = r;
			}
		}

		internal void Attach (Transform value) {
			if (parentTransform != null)
				parentTransform.children.Remove (this);
			parentTransform = value;
			if (value != null)
				value.children.Add (this);
		}

		internal Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale (parent.lossyScale, localScale); } }

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale (parent.lossyScale, localPosition); }
			set {
				if (parent == null) {
					localPosition = value;
					return;
				}
				Vector3 v = Quaternion.Inverse (parent.rotation) * (value - parent.position), s = parent.lossyScale;
				localPosition = new Vector3 (v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children[index];
		}

		/// <summary>
		/// Only direct children are searched, and "/" is not treated as a path separator, unlike
		/// Unity's FindChild.
		/// </summary>
		public Transform FindChild (string name) {
			return children.FirstOrDefault (c => c.name == name);
		}

		public IEnumerator GetEnumerator () {
			return children.ToArray ().GetEnumerator ();
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void LookAt (Transform target) {
			LookAt (target.position);
		}

		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			if (d.magnitude > 0f)
				rotation = Quaternion.LookRotation (d);
		}
	}
}
