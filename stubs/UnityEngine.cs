// A plain stand-in of the Unity engine, which cannot run here: only the members that src/ calls, and
// the few that whatever runs the frames needs to set (Screen size, pressed key, the GUI pass's click).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object { public string name; }

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class GUIStyle { public string name; }

	public class GUITexture : Object { public Texture texture; }

	public class GUIText : Object { public string text; }

	public class Material : Object { public Texture mainTexture; }

	public class Renderer : Object { public Material material = new Material(); }

	public class GameObject : Object
	{
		public Renderer renderer = new Renderer();
		public bool activeSelf;
		public void SetActive(bool value) { activeSelf = value; }
	}

	public class Collider : Object
	{
		public string tag;
		public Collider collider { get { return this; } }
	}

	public class AudioSource
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; Console.WriteLine("sound: play"); }
		public void Stop() { isPlaying = false; Console.WriteLine("sound: stop"); }
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound: one shot " + clip.name); }
	}

	public class MonoBehaviour : Object
	{
		internal static List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();
		public AudioSource audio = new AudioSource();
		/// <summary>
		/// The delay counts in level time, which Advance scales by timeScale.
		/// </summary>
		public void Invoke(string method, float delay) { invokes.Add((Time.timeSinceLevelLoad + delay, this, method)); }
	}

	public static class Time
	{
		public static float timeSinceLevelLoad;
		public static float timeScale = 1;

		/// <summary>One frame: level time moves by the frame time x timeScale, then the due invokes run.</summary>
		public static void Advance(float seconds)
		{
			timeSinceLevelLoad += seconds * timeScale;
			// FindAll takes a copy, so removing entries inside the loop is allowed.
			foreach (var due in MonoBehaviour.invokes.FindAll(i => i.due <= timeSinceLevelLoad))
			{
				MonoBehaviour.invokes.Remove(due);
				due.target.GetType().GetMethod(due.method).Invoke(due.target, null);
			}
		}
	}

	public static class Screen { public static int width, height; }

	public record struct Rect(float x, float y, float width, float height);

	public record struct Vector2(float x, float y);

	public static class GUI
	{
		/// <summary>What the current GUI pass drew: texture or style name, rect and rotation.</summary>
		public static List<(string name, Rect rect, float rotation)> drawn = new List<(string, Rect, float)>();
		public static Vector2? click;
		internal static float rotation;

		public static void Begin(Vector2? mouseClick) { drawn.Clear(); click = mouseClick; rotation = 0; }

		public static void DrawTexture(Rect position, Texture image) { drawn.Add((image.name, position, rotation)); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawn.Add((style.name, position, rotation));
			return click is Vector2 c && c.x >= position.x && c.x < position.x + position.width && c.y >= position.y && c.y < position.y + position.height;
		}
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Only the angle is summed into a running rotation and the pivot is ignored, unlike Unity,
		/// which turns the GUI matrix around pivotPoint.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { GUI.rotation += angle; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> store = new Dictionary<string, object>();
		public static int GetInt(string key) { return store.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static string GetString(string key) { return store.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { store[key] = value; }
		public static void SetString(string key, string value) { store[key] = value; }
		public static bool HasKey(string key) { return store.ContainsKey(key); }
		public static void DeleteAll() { store.Clear(); }
		/// <summary>
		/// Does nothing in this stub, unlike Unity, which writes the preferences to disk.
		/// </summary>
		public static void Save() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static KeyCode? pressed;
		/// <summary>
		/// Stays true for as long as pressed holds the key, unlike Unity, where it is true only in
		/// the frame the key went down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return pressed == key; }
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>Whatever runs the frames makes the level's scene here.</summary>
		public static Action<string> onLoad;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Time.timeSinceLevelLoad = 0;
			MonoBehaviour.invokes.Clear();
			onLoad?.Invoke(name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Object { public string text; }
}
