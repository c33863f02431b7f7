// Stand-in for the Unity player's frame loop, driven by the host in play/. It holds the loaded scene's
// objects, runs each frame on a fixed step (Start, mouse drag, Update, due Invokes and coroutines, then
// the trigger messages), and keeps the level that Application.LoadLevel asks for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 0.02f;
		public static double time;
		public static string level;
		internal static List<GameObject> objects = new List<GameObject>();
		static List<(double at, MonoBehaviour by, Action run)> timers = new List<(double, MonoBehaviour, Action)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static GameObject pressed;

		public static void Clear ()
		{
			objects.Clear();
			timers.Clear();
			touching.Clear();
			pressed = null;
			level = null;
		}

		internal static void After (double delay, MonoBehaviour by, Action run)
		{
			timers.Add((time + delay, by, run));
		}

		internal static void Resume (MonoBehaviour by, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				After(wait == null ? 0 : wait.seconds, by, () => Resume(by, routine));
			}
		}

		public static void Press (GameObject target)
		{
			if (target.GetComponent<Collider>() != null)
			{
				pressed = target;
				target.SendMessage("OnMouseDown");
			}
		}

		public static void Release ()
		{
			if (pressed != null)
				pressed.SendMessage("OnMouseUp");
			pressed = null;
		}

		static bool Alive (MonoBehaviour behaviour)
		{
			return behaviour.gameObject.components.Contains(behaviour);
		}

		public static void Frame ()
		{
			// Each frame is a fixed 0.02 s, while Unity's frame time varies.
			time += step;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			if (pressed != null)
				pressed.SendMessage("OnMouseDrag");
			foreach (MonoBehaviour behaviour in behaviours.Where(Alive))
				behaviour.Call("Update");

			double dueBy = time + 1e-6;
			List<(double at, MonoBehaviour by, Action run)> due = timers.Where(t => t.at <= dueBy).OrderBy(t => t.at).ToList();
			timers.RemoveAll(t => t.at <= dueBy);
			foreach (var timer in due.Where(t => Alive(t.by)))
				timer.run();

			List<Collider> colliders = objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					bool was = touching.Contains((a, b)), overlap = a.Touches(b);
					// Here any two overlapping colliders get trigger messages, and only after
					// Update. Unity needs a Rigidbody and a trigger collider on the pair and sends
					// these messages in its physics step, before Update.
					string message = overlap ? (was ? "OnTriggerStay" : "OnTriggerEnter") : (was ? "OnTriggerExit" : null);
					if (message == null)
						continue;
					if (overlap)
						touching.Add((a, b));
					else
						touching.Remove((a, b));
					a.gameObject.SendMessage(message, b);
					b.gameObject.SendMessage(message, a);
				}
		}
	}
}
