// Stand-in for the Unity engine (UnityEngine): the scene and its frames, the part the host drives.
// Not Unity: NewScene() empties the scene, RunFrame() runs one frame of 1/50 s of game time.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> unstarted = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<IEnumerator, float>> coroutines = new List<KeyValuePair<IEnumerator, float>>();
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		public static void NewScene()
		{
			objects.Clear();
			scripts.Clear();
			unstarted.Clear();
			coroutines.Clear();
			touching.Clear();
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.keys.Clear();
			Input.lastKeys.Clear();
			Input.mouseButton = Input.lastMouseButton = false;
			Input.acceleration = new Vector3(0, 0, 0);
			Input.touches = new Touch[0];
			Application.hasQuit = false;
			Application.openedURLs.Clear();
			GUI.labels.Clear();
			GUI.textures.Clear();
		}

		internal static void Added(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null)
				return;
			scripts.Add(m);
			unstarted.Add(m);
			Send(m, "Awake");
		}

		internal static IEnumerable<Collider> Colliders()
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.Components)
					if (c is Collider)
						yield return (Collider)c;
		}

		// Unity calls a script's messages by name, public or not.
		static void Send(MonoBehaviour m, string strMessage, params object[] args)
		{
			MethodInfo method = m.GetType().GetMethod(strMessage, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(m, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void StartCoroutine(IEnumerator routine)
		{
			Resume(routine);
		}

		static void Resume(IEnumerator routine)
		{
			if (!routine.MoveNext())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			coroutines.Add(new KeyValuePair<IEnumerator, float>(routine, Time.time + (wait == null ? 0 : wait.seconds)));
		}

		public static void RunFrame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour m in unstarted.ToArray())
			{
				unstarted.Remove(m);
				Send(m, "Start");
			}
			foreach (MonoBehaviour m in scripts.ToArray())
				Send(m, "Update");
			// FixedUpdate runs once each frame whenever time runs, even at a timeScale of 0.5.
			// Unity runs it per 0.02 s of game time, which at 0.5 means only every other frame.
			if (Time.timeScale > 0)
			{
				foreach (MonoBehaviour m in scripts.ToArray())
					Send(m, "FixedUpdate");
				foreach (GameObject o in objects.ToArray())
					if (o.rigidbody)
						o.rigidbody.position = o.rigidbody.position + o.rigidbody.velocity * Time.deltaTime;
				Triggers();
			}
			List<KeyValuePair<IEnumerator, float>> waiting = new List<KeyValuePair<IEnumerator, float>>(coroutines);
			coroutines.Clear();
			foreach (KeyValuePair<IEnumerator, float> c in waiting)
			{
				if (Time.time >= c.Value)
					Resume(c.Key);
				else
					coroutines.Add(c);
			}
			foreach (GameObject o in objects.ToArray())
				if (o.audio)
					o.audio.Advance(Time.deltaTime);
			GUI.labels.Clear();
			GUI.textures.Clear();
			foreach (MonoBehaviour m in scripts.ToArray())
				Send(m, "OnGUI");
			Input.lastKeys.Clear();
			Input.lastKeys.UnionWith(Input.keys);
			Input.lastMouseButton = Input.mouseButton;
		}

		// As in Unity, two colliders meet only where one of them, or a parent of it, has a Rigidbody.
		static bool HasRigidbody(Transform t)
		{
			for (; t != null; t = t.parent)
				if (t.gameObject.rigidbody)
					return true;
			return false;
		}

		static bool Overlap(Bounds a, Bounds b)
		{
			return System.Math.Abs(a.center.x - b.center.x) * 2 < a.size.x + b.size.x
				&& System.Math.Abs(a.center.y - b.center.y) * 2 < a.size.y + b.size.y
				&& System.Math.Abs(a.center.z - b.center.z) * 2 < a.size.z + b.size.z;
		}

		static bool Listens(GameObject o)
		{
			foreach (Component c in o.Components)
				if (c is MonoBehaviour && c.GetType().GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)
					return true;
			return false;
		}

		static void Triggers()
		{
			List<Collider> all = new List<Collider>(Colliders());
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
			{
				// Every collider acts as a trigger, with no isTrigger needed as in Unity. A pair
				// is checked only when one side has an OnTriggerEnter method, so a script with
				// just OnTriggerStay or OnTriggerExit hears nothing from non-listeners.
				if (!Listens(all[i].gameObject))
					continue;
				for (int j = 0; j < all.Count; j++)
				{
					if (i == j || (Listens(all[j].gameObject) && j < i))
						continue;
					if ((HasRigidbody(all[i].transform) || HasRigidbody(all[j].transform)) && Overlap(all[i].bounds, all[j].bounds))
						now.Add(new KeyValuePair<Collider, Collider>(all[i], all[j]));
				}
			}
			foreach (KeyValuePair<Collider, Collider> pair in now)
				Meet(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (KeyValuePair<Collider, Collider> pair in touching)
				if (!now.Contains(pair))
					Meet(pair, "OnTriggerExit");
			touching = now;
		}

		static void Meet(KeyValuePair<Collider, Collider> pair, string strMessage)
		{
			foreach (Component c in new List<Component>(pair.Key.gameObject.Components))
				if (c is MonoBehaviour)
					Send((MonoBehaviour)c, strMessage, pair.Value);
			foreach (Component c in new List<Component>(pair.Value.gameObject.Components))
				if (c is MonoBehaviour)
					Send((MonoBehaviour)c, strMessage, pair.Key);
		}
	}
}
