/*
 * Base for every test class. Its constructor clears static game state and captures console output
 * and objective completions per test, and its static helpers build named objects in one call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

// The engine's state is static: one test at a time, each from an empty scene.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

public abstract class Scene {
	/// <summary>
	/// Receives all console output once the constructor redirects it; Log reads it back.
	/// </summary>
	readonly StringWriter log = new StringWriter ();
	protected readonly List<GameObject> completed = new List<GameObject> ();

	protected Scene () {
		Player.Reset ();
		// Every mutable static field in the game assembly is set to its default: zero for value
		// types, null otherwise. Constants, readonly fields and open generic types are skipped.
		foreach (Type t in typeof(LevelObject).Assembly.GetTypes ())
			foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && !t.ContainsGenericParameters)
					f.SetValue (null, f.FieldType.IsValueType ? Activator.CreateInstance (f.FieldType) : null);
		// This subscription comes after the loop above, which resets static fields and could
		// otherwise undo it.
		LevelObject.Objective_Complete += completed.Add;
		Console.SetOut (log);
	}

	protected string Log => log.ToString ();
	/// <summary>
	/// Counts non-overlapping matches. For example, "x a x a" split on "a" gives three pieces, so
	/// the count is 2.
	/// </summary>
	protected int Count (string text) => Log.Split (text).Length - 1;
	protected static Vector3 V (float x, float y, float z) => new Vector3 (x, y, z);
	protected static GameObject Go (string name, params Type[] components) => new GameObject (name, components);

	protected static GameObject Go (string name, Vector3 position, params Type[] components) {
		GameObject go = Go (name, components);
		go.transform.position = position;
		return go;
	}

	protected static GameObject Off (string name, params Type[] components) {
		GameObject go = Go (name, components);
		go.SetActive (false);
		return go;
	}

	protected static GameObject Under (GameObject child, GameObject parent) {
		child.transform.parent = parent.transform;
		return child;
	}

	protected static GameObject Box (string name, Vector3 position, Vector3 size, string tag = "Untagged", bool trigger = false, bool body = false) {
		GameObject go = Go (name, position, body ? new[] { typeof(Rigidbody) } : new Type[0]);
		BoxCollider box = go.AddComponent<BoxCollider> ();
		box.size = size;
		box.isTrigger = trigger;
		go.tag = tag;
		return go;
	}

	protected static Animation Anim (GameObject go, params string[] clips) {
		Animation a = go.AddComponent<Animation> ();
		a.playAutomatically = false;
		// Each assignment replaces the previous one, so the clip left set is named after the first
		// argument, and at least one name is required.
		foreach (string clip in clips)
			a.clip = new AnimationClip { name = clip };
		a.clip = new AnimationClip { name = clips[0] };
		return a;
	}

	/// <summary>
	/// A count of zero or less steps no frames.
	/// </summary>
	protected static void Frames (int count = 1) {
		for (int i = 0; i < count; i++)
			Player.Frame ();
	}
}
