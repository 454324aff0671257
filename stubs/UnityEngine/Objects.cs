// A stand-in for the Unity engine (not Unity itself): objects, components, instantiate and destroy.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		// Copies a template and its components; the copy is live at the given place.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var from = (GameObject)original;
			var copy = new GameObject(from.name) { tag = from.tag };
			copy.components.Clear();
			foreach (var c in from.components) copy.components.Add(c.CopyTo(copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Live.Add(copy);
			return copy;
		}
		public static void Destroy(Object obj) { Destroy(obj, 0); }
		// Goes at the end of the frame in which t seconds of game time have passed.
		public static void Destroy(Object obj, float t) {
			var g = (GameObject)obj;
			g.destroyAt = Math.Min(g.destroyAt, Time.time + t);
		}
	}

	// A new GameObject is a template, like a prefab: only Instantiate makes a live copy.
	public class GameObject : Object {
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal float destroyAt = float.PositiveInfinity;

		public GameObject(string name) { this.name = name; AddComponent<Transform>(); }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		internal Component CopyTo(GameObject to) {
			var c = (Component)MemberwiseClone();
			c.gameObject = to;
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public static void print(object message) { Console.Error.WriteLine(message); }
	}

	public enum WrapMode { Once }

	public class Animation : Component {
		public WrapMode wrapMode;
		public bool isPlaying;
		public bool Play() { return isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public void Set(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion { }
}
