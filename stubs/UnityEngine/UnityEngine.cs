// A plain stand-in for the Unity engine, and for the AdMob ad plug-in behind AndroidJavaObject: only what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")"; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public class Object {
		public string name;
		/// <summary>
		/// Here Destroy removes a GameObject from the scene at once, and a component passed to it
		/// is not removed; Unity instead destroys either kind of object at the end of the current
		/// frame.
		/// </summary>
		public static void Destroy (Object obj) { GameObject.scene.Remove(obj as GameObject); }
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		public string tag;
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();
		public GameObject gameObject { get { return this; } }

		public GameObject (string name) {
			this.name = name;
			scene.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent (string type) {
			foreach(Component c in components)
				if(c.GetType().Name == type)
					return c;
			return null;
		}

		public void SendMessage (string methodName) {
			foreach(Component c in components){
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(m != null)
					m.Invoke(c, null);
			}
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			List<GameObject> found = new List<GameObject>();
			foreach(GameObject g in scene)
				if(g.tag == tag)
					found.Add(g);
			return found.ToArray();
		}
	}

	public class Transform {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Component GetComponent (Type type) { return gameObject.GetComponent(type.Name); }
	}

	public class MonoBehaviour : Component {}

	public class AudioSource : Component {
		public void Play () { Say("plays"); }
		public void Pause () { Say("pauses"); }
		public void Stop () { Say("stops"); }
		void Say (string what) { Console.WriteLine(gameObject.name + " " + what); }
	}

	public class Sprite : Object {}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class Camera : Component {
		public static Camera main;
		public float orthographicSize = 5;
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout {
			set { Console.WriteLine("Screen.sleepTimeout " + value); }
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static Vector3 mousePosition;
		public static KeyCode keyUp;
		public static bool GetKeyUp (KeyCode key) { return key == keyUp; }
	}

	public static class Application {
		public static string loadedLevelName;
		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
		/// <summary>
		/// Unlike Unity, this only prints and records the name and builds no scene; Program.Run
		/// does the reload.
		/// </summary>
		public static void LoadLevel (string name) {
			Console.WriteLine("LoadLevel " + name);
			loadedLevelName = name;
		}
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static float Range (float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;
		public static float Sin (float f) { return (float)Math.Sin(f); }
		public static float Cos (float f) { return (float)Math.Cos(f); }
	}

	public class AndroidJavaObject {
		string className;
		public AndroidJavaObject (string className) { this.className = className; }
		public void CallStatic (string methodName, params object[] args) {
			// Nothing is called on Java; each call is only printed as class.method(args).
			Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
