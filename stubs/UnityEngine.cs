// A stand-in for the Unity engine, not Unity itself: only the members that the scripts call, and a
// player loop (Engine) that plays the frames, Start, Update and coroutines, in game time.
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

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		/// <summary>
		/// Unity delays destruction to the end of the frame and also removes a component passed in.
		/// This stub removes a GameObject and its whole child tree from the scene at once and
		/// ignores any other object.
		/// </summary>
		public static void Destroy(Object obj)
		{
			var gameObject = obj as GameObject;
			if (gameObject == null) return;
			foreach (var o in gameObject.tree()) Engine.scene.Remove(o);
			gameObject.transform.parent = null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public void BroadcastMessage(string methodName)
		{
			gameObject.BroadcastMessage(methodName);
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }
	}

	public class Collider : Component { }

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			// In Unity a coroutine stops when its behaviour's object is destroyed or deactivated.
			// Here it keeps running until Application.LoadLevel clears the waiting list.
			Engine.step(routine);
		}

		// Calls the method of that name, public or not, handing on value where it takes one.
		internal bool call(string methodName, object value)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return false;
			method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			return true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag;
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		internal IEnumerable<GameObject> tree()
		{
			return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.tree()));
		}

		public void SendMessage(string methodName, object value = null)
		{
			message("SendMessage", methodName, value, new[] { this });
		}

		public void BroadcastMessage(string methodName)
		{
			message("BroadcastMessage", methodName, null, tree());
		}

		static void message(string kind, string methodName, object value, IEnumerable<GameObject> targets)
		{
			var received = false;
			foreach (var o in targets.Where(o => o.activeInHierarchy).ToList())
				foreach (var behaviour in o.components.OfType<MonoBehaviour>().ToList())
					received |= behaviour.call(methodName, value);
			if (!received) Debug.LogError(kind + " " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.scene.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator LayerMask(int value)
		{
			return new LayerMask { value = value };
		}
	}

	public enum KeyCode { None, Escape = 27 }

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return key == Engine.key;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		// There are no scene files: a load drops the current scene with its coroutines and keeps the name.
		public static void LoadLevel(string name)
		{
			// Unity finishes a load in a later frame. This stub clears the scene immediately, so
			// objects created right after the call belong to the new level.
			Engine.scene.Clear();
			Engine.waiting.Clear();
			loadedLevelName = name;
		}
	}

	/// <summary>
	/// Stand-in only: the player loop that Unity runs.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static Dictionary<IEnumerator, double> waiting = new Dictionary<IEnumerator, double>();
		internal static KeyCode key;
		static double now;

		/// <summary>
		/// Plays one frame of that many seconds in which key reads as pressed.
		/// </summary>
		public static void Frame(float seconds, KeyCode key = KeyCode.None)
		{
			Engine.key = key;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			var behaviours = scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.call("Start", null);
			}
			foreach (var behaviour in behaviours) behaviour.call("Update", null);
			foreach (var routine in waiting.Where(w => w.Value <= now).Select(w => w.Key).ToList())
				if (waiting.Remove(routine)) step(routine);
			Engine.key = KeyCode.None;
		}

		/// <summary>
		/// Plays 0.1 s frames for that many seconds, with key pressed in the first.
		/// </summary>
		public static void Run(float seconds, KeyCode key = KeyCode.None)
		{
			for (var i = 0; i < Math.Round(seconds / 0.1f); i++) Frame(0.1f, i == 0 ? key : KeyCode.None);
		}

		// Runs a coroutine to its next yield; a WaitForSeconds holds it for that much game time.
		internal static void step(IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			var wait = routine.Current as WaitForSeconds;
			waiting[routine] = now + (wait == null ? 0 : wait.seconds);
		}
	}
}
