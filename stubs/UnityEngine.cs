// Stand-in for the Unity engine (UnityEngine): the members that src/ and play/ call. Nothing is drawn
// or heard; objects keep the state that the scripts set, and Engine.cs runs their frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Passing a GameObject leaves it in place, and a component is removed at once. Unity
		/// destroys either kind of object, at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Component component = obj as Component;
			if (component != null)
				component.gameObject.components.Remove(component);
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent (Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A name that no behaviour has is skipped silently, where Unity by default logs an error
		/// for a message with no receiver.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Engine.After(time, this, () => Call(methodName));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}

		// Reaches private methods too, as Unity's messages do.
		internal void Call (string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			// Position is just the parent's position plus the offset. Unity also applies the
			// parent's rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 keep = position;
				parentTransform = value;
				position = keep;
			}
		}

		public int childCount
		{
			get { return Engine.objects.Count(o => o.transform.parentTransform == this); }
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y) : this(x, y, 0) { }

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString ()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	// A box the size of its object's scale, around its position. A child's box belongs to its parent's
	// body, as a compound collider does in Unity, so the two never touch.
	public class Collider : Component
	{
		internal bool Touches (Collider other)
		{
			if (transform.parent == other.transform || other.transform.parent == transform)
				return false;
			Vector3 a = transform.position, b = other.transform.position, sa = transform.localScale, sb = other.transform.localScale;
			return Math.Abs(a.x - b.x) * 2 < sa.x + sb.x && Math.Abs(a.y - b.y) * 2 < sa.y + sb.y;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public static class Application
	{
		public static void LoadLevel (string name)
		{
			Engine.level = name;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values last only as long as the process, where Unity keeps them on disk.
		/// </summary>
		static Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt (string key)
		{
			int value;
			return saved.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			saved[key] = value;
		}
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static float Range (float min, float max)
		{
			return min + (float)source.NextDouble() * (max - min);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The stand-in screen is measured in world units.
	public class Camera
	{
		public static Camera main = new Camera();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}
}
