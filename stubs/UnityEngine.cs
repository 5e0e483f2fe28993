// A plain stand-in for the Unity engine: only what the game's scripts call and the start (example/) needs.
// It keeps the scene's objects in memory, and prints a line where the engine would show, play or load something.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#pragma warning disable 660, 661

namespace UnityEngine
{
	public class Object
	{
		internal static readonly List<GameObject> live = new List<GameObject> ();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject> ();
		public string name;

		internal virtual GameObject owner => null;

		// a destroyed object reads as null, as in the engine
		static Object Alive (Object obj) => obj is null || obj.owner is not null && !live.Contains (obj.owner) ? null : obj;

		public static bool operator == (Object x, Object y) => ReferenceEquals (Alive (x), Alive (y));

		public static bool operator != (Object x, Object y) => !(x == y);

		public static void Destroy (Object obj)
		{
			// This removes the object at once, and always as the whole GameObject that owns it;
			// Unity waits until the end of the current frame, and destroying a component removes
			// only that component.
			live.Remove (obj.owner);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			kept.Add (target.owner);
		}

		public static T[] FindObjectsOfType<T> () where T : Object
		{
			return live.Concat<Object> (live.SelectMany (o => o.components)).OfType<T> ().ToArray ();
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return FindObjectsOfType<T> ().FirstOrDefault ();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";

		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			live.Add (this);
			foreach (Type type in components) {
				Component component = (Component) Activator.CreateInstance (type);
				component.gameObject = this;
				this.components.Add (component);
			}
		}

		internal override GameObject owner => this;

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		// calls the method, public or private, on each of the object's behaviours that has it
		public void SendMessage (string methodName, params object[] value)
		{
			foreach (Component component in components) {
				// A method that is missing is skipped silently here; Unity logs an error when no
				// behaviour receives the message, unless the caller says that no receiver is
				// required.
				component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal override GameObject owner => gameObject;

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		static readonly List<(DateTime time, MonoBehaviour behaviour, string methodName)> invoked = new List<(DateTime, MonoBehaviour, string)> ();

		public void Invoke (string methodName, float time)
		{
			Console.WriteLine ("MonoBehaviour.Invoke " + methodName);
			// The delay is counted in wall-clock time from DateTime.Now and checked by
			// CallInvoked; Unity counts it in scaled game time.
			invoked.Add ((DateTime.Now.AddSeconds (time), this, methodName));
		}

		// the engine calls this once a frame: each Invoke whose time has come
		public static void CallInvoked ()
		{
			foreach (var call in invoked.FindAll (due => due.time <= DateTime.Now)) {
				invoked.Remove (call);
				call.behaviour.gameObject.SendMessage (call.methodName);
			}
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play ()
		{
			Console.WriteLine ("AudioSource.Play " + clip.name);
		}
	}

	public static class AudioListener
	{
		static float current = 1;

		public static float volume {
			get { return current; }
			set {
				current = value;
				Console.WriteLine ("AudioListener.volume " + value);
			}
		}
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision (GameObject other)
		{
			gameObject = other;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public enum EventType
	{
		Repaint,
		MouseUp,
		KeyUp,
		Used
	}

	public enum KeyCode
	{
		None,
		Escape,
		Space
	}

	public class Event
	{
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;
		public KeyCode keyCode;
	}

	public static class Input
	{
		public static bool GetKeyUp (KeyCode key)
		{
			// This reads the GUI event of the current frame; Unity's Input reads the key state for
			// the frame, whether or not any GUI event carries it.
			return Event.current.type == EventType.KeyUp && Event.current.keyCode == key;
		}
	}

	public class GUIStyle
	{
		public int fontSize;

		public GUIStyle ()
		{
		}

		public GUIStyle (GUIStyle other)
		{
			fontSize = other.fontSize;
		}
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
		public GUIStyle button = new GUIStyle ();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin ();

		// true for a click inside the button, which then uses the event, so no later button sees it
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			if (Event.current.type != EventType.MouseUp || !position.Contains (Event.current.mousePosition)) {
				return false;
			}
			Event.current.type = EventType.Used;
			return true;
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			Console.WriteLine ("GUI.DrawTexture " + image.name);
		}
	}

	public enum ScreenOrientation
	{
		Portrait,
		LandscapeLeft
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1280 by 720 here; Unity reports the real screen or window size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
		public static ScreenOrientation orientation => ScreenOrientation.LandscapeLeft;
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static int loadedLevel;

		// everything but what DontDestroyOnLoad keeps leaves with the old scene; the start builds the new one
		public static void LoadLevel (int index)
		{
			Console.WriteLine ("Application.LoadLevel " + index);
			Object.live.RemoveAll (o => !Object.kept.Contains (o));
			loadedLevel = index;
		}

		public static void Quit ()
		{
			Console.WriteLine ("Application.Quit");
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("Application.OpenURL " + url);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			return prefs.GetValueOrDefault (key) is int value ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
		}

		public static string GetString (string key)
		{
			return prefs.GetValueOrDefault (key) as string ?? "";
		}

		public static void SetString (string key, string value)
		{
			prefs [key] = value;
		}

		public static void DeleteAll ()
		{
			prefs.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
			Handheld.style = style;
		}

		public static void StartActivityIndicator ()
		{
			Console.WriteLine ("Handheld.StartActivityIndicator " + style);
		}
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type requiredComponent)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class SerializeField : Attribute
	{
	}
}

namespace UnityEngine.UI
{
}
