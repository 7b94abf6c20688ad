// Stands in for the Unity engine: only what the scripts in src/ call. example/Example.cs plays the engine's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
	}

	public class Component : Object {
		public GameObject gameObject;
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject : Object {
		public string name;
		public bool activeSelf = true;
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();
		public GameObject(string name) {
			this.name = name;
		}
		/// <summary>
		/// Unlike Unity, which runs Awake and OnEnable on a component added to an active object,
		/// this stub only stores it, and Example sends those messages.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		/// <summary>
		/// Unity also calls Awake the first time an object becomes active; this stub sends only
		/// OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) {
			if (activeSelf != value) {
				activeSelf = value;
				SendMessage(value ? "OnEnable" : "OnDisable");
			}
		}
		public void SendMessage(string methodName) {
			foreach (Component component in components) {
				component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
			}
		}
	}

	public class Transform {
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = MathF.Sqrt(dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta) {
				return target;
			}
			float step = maxDistanceDelta / distance;
			return new Vector3(current.x + dx * step, current.y + dy * step, current.z + dz * step);
		}
	}

	public record struct Color32(byte r, byte g, byte b, byte a);

	public class Sprite : Object {
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> values;
		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = File.Exists("PlayerPrefs.txt") ? File.ReadAllLines("PlayerPrefs.txt").Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();
				}
				return values;
			}
		}
		public static bool HasKey(string key) {
			return Values.ContainsKey(key);
		}
		public static int GetInt(string key) {
			return HasKey(key) ? int.Parse(Values[key]) : 0;
		}
		public static string GetString(string key) {
			return Values.GetValueOrDefault(key, "");
		}
		public static void SetInt(string key, int value) {
			Values[key] = value.ToString();
		}
		public static void SetString(string key, string value) {
			Values[key] = value;
		}
		/// <summary>
		/// Prefs reach PlayerPrefs.txt only through Save here; Unity also writes them when the
		/// application quits.
		/// </summary>
		public static void Save() {
			File.WriteAllLines("PlayerPrefs.txt", Values.Select(pair => pair.Key + "=" + pair.Value));
		}
		public static void DeleteAll() {
			Values.Clear();
		}
	}

	public static class Time {
		public static float deltaTime, unscaledDeltaTime;
	}

	public static class Application {
		public static string levelToLoad;
		public static void LoadLevel(string name) {
			levelToLoad = name;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}

	public class Image : MonoBehaviour {
		public Color32 color;
	}
}
