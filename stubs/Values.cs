// Stand-in for the Unity engine (UnityEngine): the plain values the game's scripts use.
// Not Unity: a rotation is kept as its Euler angles, since nothing here is drawn.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		Vector3 vc3Euler;
		public Vector3 eulerAngles { get { return vc3Euler; } }

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { vc3Euler = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };
		}

		/// <summary>
		/// Unity interpolates the rotation on the sphere, but this stub moves each Euler angle by t
		/// of its shortest turn. From 350 to 10 degrees at t 0.5, the x angle becomes 350 + 20 ×
		/// 0.5 = 360, which wraps to 0.
		/// </summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Lerp(0, 1, t);
			Vector3 e = a.vc3Euler + (new Vector3(Turn(b.vc3Euler.x - a.vc3Euler.x), Turn(b.vc3Euler.y - a.vc3Euler.y), Turn(b.vc3Euler.z - a.vc3Euler.z)) * t);
			return Euler(e.x, e.y, e.z);
		}

		static float Wrap(float fltAngle) { return ((fltAngle % 360) + 360) % 360; }
		static float Turn(float fltAngle) { fltAngle = Wrap(fltAngle); return fltAngle > 180 ? fltAngle - 360 : fltAngle; }
	}

	public struct Matrix4x4
	{
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
		public int tapCount;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { Escape, LeftArrow, RightArrow, UpArrow, DownArrow }
	public enum TouchPhase { Began, Ended, Canceled }
	public enum EventType { Repaint }
	public enum FontStyle { Normal, Bold }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight }
	public enum ScreenOrientation { Unknown, Portrait }
}
