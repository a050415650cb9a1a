// Plain stand-in for the Unity engine: only what the game's scripts and the example call.
// What the engine would show or do prints one line instead.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI {}

namespace UnityEngine {

	public class Object {
		/// <summary>
		/// Unlike Unity, the clone keeps the prefab's name without "(Clone)" and gets new
		/// components with default fields instead of copies of the prefab's values.
		/// </summary>
		public static Object Instantiate (Object original) {
			var prefab = (GameObject)original;
			var clone = new GameObject (prefab.name);
			foreach (var component in prefab.components)
				clone.Add ((Component)Activator.CreateInstance (component.GetType ()));
			return clone;
		}

		public static T FindObjectOfType<T> () {
			return GameObject.scene.Where (g => g.activeSelf).SelectMany (g => g.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject> ();
		public List<Component> components = new List<Component> ();
		public string name;
		public bool activeSelf = true;

		public GameObject (string name) { this.name = name; scene.Add (this); }

		public static GameObject Find (string name) {
			return scene.FirstOrDefault (g => g.activeSelf && g.name == name);
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T AddComponent<T> () where T : Component, new() { return (T)Add (new T ()); }

		internal Component Add (Component component) {
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public void SetActive (bool value) { activeSelf = value; }
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {}

	public class AudioSource : Component {
		public void Play () { Console.WriteLine ("Play sound " + gameObject.name); }
	}

	public static class Resources {
		public static Dictionary<string, Object> prefabs = new Dictionary<string, Object> ();

		/// <summary>
		/// An unknown path throws KeyNotFoundException here; Unity returns null.
		/// </summary>
		public static Object Load (string path) { return prefabs[path]; }
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static void SetInt (string key, int value) { values[key] = value; }

		public static int GetInt (string key) { return values.GetValueOrDefault (key); }
	}

	public static class Application {
		public static void LoadLevel (string name) { Console.WriteLine ("Load level " + name); }

		public static void OpenURL (string url) { Console.WriteLine ("Open URL " + url); }

		public static void Quit () { Console.WriteLine ("Quit"); }
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static KeyCode pressed;

		public static bool GetKeyDown (KeyCode key) { return pressed == key; }
	}
}
