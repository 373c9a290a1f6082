// Stand-in for the Unity engine API (assembly UnityEngine), which no registry serves: only the members
// that the game's scripts and the console host call. It draws, plays and simulates nothing: sounds,
// labels and logs are printed, textures and clips are names, and the host drives frames and input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o)
		{
			return (object)o != null;
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject => this;

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		// Calls the method of that name, private ones included, on each component that has it.
		public void SendMessage(string method)
		{
			foreach (var c in components.ToList())
				c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes)?.Invoke(c, null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => (AudioSource)GetComponent("AudioSource");

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component
	{
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

		public void StartCoroutine(IEnumerator routine)
		{
			Resume(this, routine);
		}

		public void StartCoroutine_Auto(IEnumerator routine)
		{
			Resume(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// Runs the coroutine up to its next yield; it waits there until the game time of a WaitForSeconds has passed.
		static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// Resumes the coroutines that are due; those of an inactive object stop, as in Unity.
		internal static void ResumeDue()
		{
			foreach (var c in waiting.ToList())
			{
				if (c.owner.active && c.due > Time.time)
					continue;
				waiting.Remove(c);
				if (c.owner.active)
					Resume(c.owner, c.routine);
			}
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Quaternion
	{
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return Math.Clamp(value, min, max);
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		static bool mouseDown, mouseUp;
		static KeyCode keyDown;
		public static Vector3 mousePosition;

		// Host: the input of the coming frame.
		public static void Set(Vector3 mouse, bool down, bool up, KeyCode key)
		{
			mousePosition = mouse;
			mouseDown = down;
			mouseUp = up;
			keyDown = key;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;

		// Host: ends a frame; resumes the coroutines now due, then moves game time on by step, scaled by timeScale.
		public static void Advance(float step)
		{
			MonoBehaviour.ResumeDue();
			time += step * timeScale;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		// Host: the scene that LoadLevel names, loaded at the end of the frame; and whether Quit was called.
		public static string levelToLoad;
		public static bool quitting;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			quitting = true;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public class Camera : Component
	{
		public static Camera main;

		public Camera()
		{
			main = this;
		}

		// Orthographic: the screen's height spans ten world units, centred on the camera.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = Screen.height / 10f;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / unit, c.y + (p.y - Screen.height / 2f) / unit, c.z + p.z);
		}
	}

	public class Collider2D : Component
	{
		internal static readonly List<Collider2D> all = new List<Collider2D>();
		public Vector2 size = new Vector2(1, 1);

		public Collider2D()
		{
			all.Add(this);
		}
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return Collider2D.all.LastOrDefault(c => c.active
				&& Math.Abs(point.x - c.transform.position.x) <= c.size.x / 2
				&& Math.Abs(point.y - c.transform.position.y) <= c.size.y / 2);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class GUI
	{
		public static void Label(Rect position, string text)
		{
			Console.WriteLine("label: " + text);
		}
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class GUITexture : Component
	{
		public Texture2D texture;
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}
	}
}
