// A stand-in for the Unity engine (not Unity itself): the frame loop, scenes, time, input and the
// static helpers that src/ calls. Host is the side that the start program drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public static List<GameObject> Live = new List<GameObject>();
		public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static List<string> Labels = new List<string>();
		internal static string pendingLevel;
		internal static Vector3? tap;

		// Every live object goes, then the scene registered under this name is built.
		public static void Load(string scene) {
			Live.Clear();
			Scenes[scene]();
		}

		// One frame with a tap at a screen point, in pixels from the top left.
		public static void Tap(float x, float y) {
			tap = new Vector3(x, y, 0);
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Frame(1 / 60f);
		}

		public static void Frame(float seconds) {
			Time.deltaTime = seconds;
			Time.time += seconds;
			Labels.Clear();
			var behaviours = Live.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours.Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			foreach (var b in behaviours) Call(b, "Update");
			foreach (var b in behaviours) Call(b, "OnGUI");
			tap = null;
			Live.RemoveAll(g => g.destroyAt <= Time.time);
			if (pendingLevel != null) Load(pendingLevel);
			pendingLevel = null;
		}

		static void Call(MonoBehaviour b, string method) {
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
		}
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.tap != null; }
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Application {
		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		// No browser here: the address goes to standard output.
		public static void OpenURL(string url) { Console.WriteLine(url); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
		public static float Round(float f) { return (float)Math.Round(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
	}
}
