/*
 * Sets up an 800 x 480 screen and blank templates, then registers Home and Game as scene builders
 * that Host.Load runs after clearing every live object. Each builder spawns live copies of
 * templates, so component fields set on a template, such as the breakable's ObjectHP links, carry
 * into every copy. Main then drives frames from standard input and, after each valid command,
 * prints the labels drawn in the latest frame.
 */
using System;
using UnityEngine;

// Does the host's part that Unity would: builds the Home and Game scenes on the engine stand-in,
// feeds taps and waits from standard input and prints what the screen draws.
public static class Program {
	public static void Build () {
		Screen.width = 800;
		Screen.height = 480;
		
		//Templates (prefabs); art is a blank placeholder
		var hitFX = new GameObject("hitFX");
		hitFX.AddComponent<Destory>();
		var scoreVFX = new GameObject("scoreVFX");
		scoreVFX.AddComponent<Destory>();
		var explosionCollider = new GameObject("explosionCollider");
		explosionCollider.AddComponent<Collider>().size = new Vector3(1, 1, 1);
		var breakable = new GameObject("breakable") { tag = "breakable" };
		breakable.AddComponent<Collider>().size = new Vector3(2, 2, 2); // 200 x 200 pixels in the middle of the screen
		breakable.AddComponent<Animation>();
		var hp = breakable.AddComponent<ObjectHP>();
		hp.ragdoll = new GameObject("ragdoll");
		hp.explosionCollider = explosionCollider;
		hp.deadFX = new GameObject("deadFX");
		
		Host.Scenes["Home"] = () => {
			Spawn(Camera());
			Spawn(new GameObject("GUI")).AddComponent<GUIControl_Home>();
		};
		Host.Scenes["Game"] = () => {
			// The tap and GUI fields are set on the spawned copies' components, so only this
			// scene's live objects get them.
			var tap = Spawn(Camera()).AddComponent<TapToBreak>();
			tap.hitFX = hitFX;
			tap.scoreVFX = scoreVFX;
			var gui = Spawn(new GameObject("GUI")).AddComponent<GUIControl>();
			gui.playerTitle1 = "NICE!";
			gui.playerTitle2 = "GREAT!";
			gui.playerTitle3 = "AWESOME!";
			gui.levelFailTitle = "TIME UP!";
			Spawn(new GameObject("DataCenter")).AddComponent<DataCenter>();
			Spawn(breakable);
		};
	}
	
	static GameObject Camera () {
		var camera = new GameObject("Main Camera");
		camera.AddComponent<UnityEngine.Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		return camera;
	}
	
	/// <summary>
	/// Instantiate clones the template's components into a new live object, and the template never
	/// joins Host.Live, so a scene can spawn it again on every load.
	/// </summary>
	static GameObject Spawn (GameObject template) {
		return UnityEngine.Object.Instantiate(template, template.transform.position, template.transform.rotation) as GameObject;
	}
	
	static void Main () {
		Build();
		Host.Load("Home");
		// One frame runs Start, Update and OnGUI, so the Home labels exist before the first print.
		Host.Frame(1 / 60f);
		Show();
		string line;
		while ((line = Console.ReadLine()) != null) {
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float x, y;
			if (words.Length == 3 && words[0] == "tap" && float.TryParse(words[1], out x) && float.TryParse(words[2], out y))
				Host.Tap(x, y);
			else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out x))
				Wait(x);
			else {
				Console.WriteLine("usage: tap X Y | wait S   (X, Y in pixels from the top left of the 800 x 480 screen; S in seconds)");
				// A bad line skips Show, so the labels are not printed again.
				continue;
			}
			Show();
		}
	}
	
	// Frames of 1/60 s for the given seconds.
	public static void Wait (float seconds) {
		// Rounds to whole frames: 0.5 s gives 30 frames, while 0.005 s gives none, and Show then
		// reprints the previous frame's labels.
		for (int frames = (int)Math.Round(seconds * 60); frames > 0; frames--) Host.Frame(1 / 60f);
	}
	
	static void Show () {
		foreach (var text in Host.Labels) Console.WriteLine(text);
	}
}
