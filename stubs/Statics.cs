// Stand-in for the Unity engine (UnityEngine): input, time, screen, saved preferences, GUI, maths and physics.
// Not Unity: the host sets what the player does in a frame; nothing is drawn, the GUI keeps what it was given.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Input
	{
		// What the host says the player does in this frame; a key or button is down in the frame it starts being held.
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool mouseButton;
		public static Vector3 mousePosition { get; set; }
		public static Vector3 acceleration { get; set; }
		public static Touch[] touches { get; set; } = new Touch[0];
		internal static readonly HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();
		internal static bool lastMouseButton;

		public static int touchCount { get { return touches.Length; } }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !lastKeys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !keys.Contains(key) && lastKeys.Contains(key); }
		/// <summary>
		/// Only button 0 is known here; Unity also reports the other mouse buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseButton && !lastMouseButton; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 480 by 800, where Unity gives the size of the real screen.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
		public static ScreenOrientation orientation { get; set; }
		public static int sleepTimeout { get; set; }
	}

	public static class Application
	{
		// The host reads these: whether the game quit, and the addresses it opened.
		public static bool hasQuit;
		public static readonly List<string> openedURLs = new List<string>();

		public static void Quit() { hasQuit = true; }
		public static void OpenURL(string url) { openedURLs.Add(url); }
	}

	public static class PlayerPrefs
	{
		// Kept in a file, one "key=value" a line, so that progress lasts between runs.
		static string strPath;
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static string path
		{
			get { return strPath; }
			set
			{
				strPath = value;
				values.Clear();
				if (File.Exists(value))
					foreach (string strLine in File.ReadAllLines(value))
						values[strLine.Substring(0, strLine.LastIndexOf('='))] = int.Parse(strLine.Substring(strLine.LastIndexOf('=') + 1));
			}
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { int i; return values.TryGetValue(key, out i) ? i : 0; }

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in values)
				lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(strPath, lines);
		}
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public FontStyle fontStyle;
	}

	public class GUISkin
	{
		public readonly GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		// Nothing is drawn: the labels and textures of the last frame stay for the host to read.
		public static readonly List<string> labels = new List<string>();
		public static readonly List<Texture> textures = new List<Texture>();
		public static Color color;
		public static Matrix4x4 matrix;
		public static GUISkin skin = new GUISkin();

		public static void DrawTexture(Rect position, Texture image) { textures.Add(image); }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend) { textures.Add(image); }
		public static void Label(Rect position, string text) { labels.Add(text); }
	}

	// The stand-in sends OnGUI once a frame, as its repaint.
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Empty body: GUI.matrix is left as it was, where Unity rotates it.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public static class Random
	{
		static readonly System.Random rnd = new System.Random();

		// max excluded, and min when max <= min
		public static int Range(int min, int max) { return max <= min ? min : rnd.Next(min, max); }

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do
					v = new Vector3((float)rnd.NextDouble() * 2 - 1, (float)rnd.NextDouble() * 2 - 1, (float)rnd.NextDouble() * 2 - 1);
				while (v.x * v.x + v.y * v.y + v.z * v.z > 1);
				return v;
			}
		}
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static float Lerp(float a, float b, float t) { return a + (b - a) * System.Math.Clamp(t, 0, 1); }
	}

	public static class Physics
	{
		// The nearest collider whose box the ray passes through.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float fltNearest = maxDistance;
			foreach (Collider c in Engine.Colliders())
			{
				// Starting at 0 counts an origin inside a box as a hit at distance 0, which Unity
				// does not report.
				float fltNear = 0, fltFar = float.PositiveInfinity;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
				float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo = { c.bounds.center.x - c.bounds.size.x / 2, c.bounds.center.y - c.bounds.size.y / 2, c.bounds.center.z - c.bounds.size.z / 2 };
				float[] hi = { c.bounds.center.x + c.bounds.size.x / 2, c.bounds.center.y + c.bounds.size.y / 2, c.bounds.center.z + c.bounds.size.z / 2 };
				for (int i = 0; i < 3 && fltNear <= fltFar; i++)
				{
					if (d[i] == 0)
					{
						if (o[i] < lo[i] || o[i] > hi[i])
							fltNear = float.PositiveInfinity;
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					fltNear = System.Math.Max(fltNear, System.Math.Min(t1, t2));
					fltFar = System.Math.Min(fltFar, System.Math.Max(t1, t2));
				}
				if (fltNear <= fltFar && fltNear < fltNearest)
				{
					fltNearest = fltNear;
					hitInfo.transform = c.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}
}
