// Stand-in for the Unity engine, which can't be had here. It is not Unity: it holds only the members
// that the scripts call, so that they run outside it. A GameObject starts inactive, as a scene's
// objects are while the scene loads. Application.RunFrame and levelAsked are its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeFieldAttribute : Attribute
	{
	}

	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool awake;

		public GameObject(string name)
		{
			this.name = name;
		}

		public bool activeSelf { get; private set; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			foreach (Component component in components.ToArray())
			{
				if (value && !awake)
				{
					Application.starting.Add(component);
					Send(component, "Awake");
				}
				Send(component, value ? "OnEnable" : "OnDisable");
			}
			awake |= value;
		}

		internal static void Send(Component component, string message)
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(component, null);
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine);
			if (coroutine.Step())
				Application.running.Add(coroutine);
		}
	}

	public class Coroutine
	{
		readonly IEnumerator routine;
		float wait;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}

		// Runs on to the next yield once the wait is over; false when the routine has ended.
		internal bool Step()
		{
			if ((wait -= Time.deltaTime) > 0f)
				return true;
			if (!routine.MoveNext())
				return false;
			WaitForSeconds delay = routine.Current as WaitForSeconds;
			wait = delay == null ? 0f : delay.seconds;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		internal static readonly List<Component> starting = new List<Component>();
		internal static readonly List<Coroutine> running = new List<Coroutine>();
		public static int loadedLevel;
		// The scene that the last load asked for; the stand-in loads none.
		public static string levelAsked;

		public static void LoadLevel(int index)
		{
			LoadLevel(index.ToString());
		}

		// A change of scene ends the running coroutines, and the old scene's objects will not start.
		public static void LoadLevel(string name)
		{
			levelAsked = name;
			running.Clear();
			starting.Clear();
		}

		// Advances one frame as the player loop does: Start first, then the coroutines that are due.
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (Component component in starting.Where(c => c.gameObject.activeSelf).ToArray())
			{
				starting.Remove(component);
				GameObject.Send(component, "Start");
			}
			foreach (Coroutine coroutine in running.ToArray())
			{
				if (running.Contains(coroutine) && !coroutine.Step())
					running.Remove(coroutine);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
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

	public static class Mathf
	{
		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}

		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}
	}

	// The animator: it plays nothing.
	public class Animation : Component
	{
		public void Play(string animation)
		{
		}
	}

	// The device's storage, kept in memory.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out object value) ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key, string defaultValue)
		{
			return values.TryGetValue(key, out object value) ? (string)value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		// Reads a text resource from the Resources folder copied beside the build.
		public static Object Load(string path)
		{
			return new TextAsset { name = path, text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt")) };
		}
	}

	public class AudioClip : Object
	{
	}

	// The sound device: it tells what it plays.
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Debug.Log("sound " + clip.name + " at volume " + volumeScale);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
