/*
 * Runs a game scene from the console: Main takes SCENE, LV, SHAPE and an optional VS, start puts
 * them in GameManager.Instance and loads the scene, and each input line then goes to run until
 * input ends or a requested level cannot be loaded. load builds the scene from an embedded text
 * list: one object per line, an optional x y position, then component words. Each tk2dButton is
 * wired to the scene's main script, and each tk2dTextMesh is put into one of that script's fields.
 * wait advances Engine frames and loads any level a frame asks for. tap, drag and show act on
 * objects found by name.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The console host, in the Unity player's place: it builds a scene from its list in scenes/, runs its
/// frames, and feeds it the taps and drags read from its input, one command a line.
/// </summary>
public class play {
	public static void Main (string[] args) {
		if (args.Length < 3) {
			Console.WriteLine("usage: dotnet run --project play -- SCENE LV SHAPE [VS]");
			return;
		}
		// LV, SHAPE and VS must be integers, or int.Parse throws, and VS is 0 when left out. If
		// the scene cannot be loaded, the program ends before it reads any input.
		if (!start(args[0], int.Parse(args[1]), int.Parse(args[2]), args.Length > 3 ? int.Parse(args[3]) : 0))
			return;
		string line;
		while ((line = Console.ReadLine()) != null && run(line)) {
		}
	}

	/// <summary>
	/// Sets the choices that the menu scenes make, then loads the scene and runs its first frame.
	/// </summary>
	static bool start (string scene, int lv, int shape, int vs) {
		// With the invariant culture, float.Parse reads a dot as the decimal point, both in scene
		// lists and in commands such as "wait 1.5", whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		GameManager.Instance.lv = lv;
		GameManager.Instance.shape = shape;
		GameManager.Instance.vs = vs;
		// The first frame runs straight away, so every Start method of the new scene has run
		// before the first command.
		return load(scene) && wait(Engine.step);
	}

	/// <summary>
	/// Runs one command; false once a level is asked for that play does not hold.
	/// </summary>
	public static bool run (string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = word.Length > 0 ? word[0] : "";
		// Every verb looks up both names, including "wait 2", where "2" may also be an object's
		// name. A missing name gives null and falls through to the "not understood" message.
		GameObject named = word.Length > 1 ? GameObject.Find(word[1]) : null;
		GameObject target = word.Length > 2 ? GameObject.Find(word[2]) : null;
		tk2dButton button = named != null ? named.GetComponent<tk2dButton>() : null;
		float seconds;
		// A missing or unparsable number falls through to the "not understood" message.
		if (verb == "wait" && word.Length > 1 && float.TryParse(word[1], out seconds))
			return wait(seconds);
		if (verb == "tap" && button != null) {
			button.Press();
			return wait(Engine.step);
		}
		if (verb == "drag" && named != null && target != null)
			return drag(named, target);
		if (verb == "show" && named != null)
			show(named);
		else if (verb != "")
			Console.WriteLine("not understood: " + line + " (tap NAME, drag NAME TARGET, wait SECONDS, show NAME)");
		// An unknown verb is reported but play goes on. Only wait, tap and drag can stop play, and
		// only when a level they run into has no list.
		return true;
	}

	static bool load (string scene) {
		// The resource must be named exactly like the scene, e.g. "scene3".
		Stream list = typeof(play).Assembly.GetManifestResourceStream(scene);
		if (list == null) {
			Console.WriteLine(scene + " is not in play; stopping");
			return false;
		}
		// This must come before any new GameObject, because each constructor adds itself to
		// Engine.objects.
		Engine.Clear();
		GameObject main = new GameObject(scene);
		// The main object carries the scene script, whose type has the scene's name. Every button
		// below sends its messages to it.
		Component script = main.AddComponent(type(scene));
		foreach (string line in new StreamReader(list).ReadToEnd().Split('\n')) {
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0 || word[0] == "#")
				continue;
			GameObject o = new GameObject(word[0]);
			int k = 1;
			float x;
			// In "ba 0 -3 Collider", the object goes to (0, -3) and components start at word 3.
			// Without the two numbers, word 1 is already a component.
			if (word.Length > 2 && float.TryParse(word[1], out x)) {
				o.transform.position = new Vector3(x, float.Parse(word[2]));
				k = 3;
			}
			for (; k < word.Length; k++) {
				// A word is Type, Type:a:b or tag:NAME. For tk2dSprite, a is alpha and b is the
				// sprite id. For tk2dButton, they are the message and its number. For
				// tk2dTextMesh, a names the script field.
				string[] part = word[k].Split(':');
				if (part[0] == "tag") {
					o.tag = part[1];
					continue;
				}
				Component c = o.AddComponent(type(part[0]));
				tk2dSprite sprite = c as tk2dSprite;
				tk2dButton button = c as tk2dButton;
				if (sprite != null && part.Length > 1)
					sprite.color = new Color(1, 1, 1, float.Parse(part[1]));
				if (sprite != null && part.Length > 2)
					sprite.spriteId = int.Parse(part[2]);
				if (button != null) {
					button.targetObject = main;
					button.messageName = part[1];
					button.number = part.Length > 2 ? int.Parse(part[2]) : 0;
					// A button is enabled only when its word ends in ":on". Otherwise Press does
					// nothing until a script enables it.
					button.enabled = word[k].EndsWith(":on");
				}
				// GetField finds only public fields, so a name that is not a public field of the
				// script gives null here.
				if (c is tk2dTextMesh)
					script.GetType().GetField(part[1]).SetValue(script, c);
			}
		}
		return true;
	}

	static Type type (string name) {
		Assembly stubs = typeof(Engine).Assembly;
		// The lookup order is a UnityEngine stub type, then a type with no namespace among the
		// stubs (tk2d, iTween), then a game script such as scene3.
		return stubs.GetType("UnityEngine." + name) ?? stubs.GetType(name) ?? typeof(GameManager).Assembly.GetType(name);
	}

	/// <summary>
	/// Runs the frames for that much game time. A level asked for is loaded at the end of its frame.
	/// </summary>
	static bool wait (float seconds) {
		// The 1e-6 margin stops rounding from adding a frame: waiting Engine.step runs exactly one
		// frame, and wait 1 runs 50 frames.
		for (double end = Engine.time + seconds - 1e-6; Engine.time < end; ) {
			Engine.Frame();
			// load clears Engine.level, and the rest of the wait runs in the new scene.
			if (Engine.level != null) {
				Console.WriteLine("LoadLevel " + Engine.level);
				if (!load(Engine.level))
					return false;
			}
		}
		return true;
	}

	static bool drag (GameObject item, GameObject target) {
		Vector3 from = item.transform.position;
		// The pointer starts on the item and then moves a tenth of the way to the target each
		// frame, so it sits on the target's position at frame 10. Press does nothing when the item
		// has no Collider.
		Input.mousePosition = from;
		Engine.Press(item);
		for (int frame = 1; frame <= 10; frame++) {
			Input.mousePosition = from + (target.transform.position - from) * (frame / 10f);
			if (!wait(Engine.step))
				return false;
		}
		Engine.Release();
		return wait(Engine.step);
	}

	static void show (GameObject o) {
		Transform t = o.transform;
		string line = o.name + ": at " + t.position + ", scale " + t.localScale + ", rotation " + t.eulerAngles;
		if (o.GetComponent<tk2dSprite>() != null)
			line += ", alpha " + o.GetComponent<tk2dSprite>().color.a;
		if (o.GetComponent<tk2dTextMesh>() != null)
			line += ", text \"" + o.GetComponent<tk2dTextMesh>().text + "\"";
		if (o.GetComponent<tk2dButton>() != null)
			line += ", button " + (o.GetComponent<tk2dButton>().enabled ? "enabled" : "disabled");
		if (o.GetComponent<AudioSource>() != null)
			line += ", sound " + (o.GetComponent<AudioSource>().isPlaying ? "playing" : "stopped");
		if (o.GetComponent<tk2dSpriteAnimator>() != null)
			line += ", animation " + (o.GetComponent<tk2dSpriteAnimator>().Playing ? "playing" : "stopped");
		Console.WriteLine(line);
	}
}
