// Stand-in for the Unity engine (UnityEngine): objects, components and the scene that holds them.
// Not Unity: only the members the game's scripts and the host use, doing the plain work the game needs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !ReferenceEquals(a, b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, while Unity also accepts a component and
			// copies its object.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any tag string is accepted here, while Unity throws when a tag is not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		internal IEnumerable<Component> Components { get { return components; } }

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (!(c is Transform))
					copy.Add(c.Copy());
			foreach (Transform child in transform)
				child.gameObject.Copy(copy.transform);
			return copy;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject o in Engine.objects)
				if (o.name == name)
					return o;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal virtual Component Copy()
		{
			// This is a shallow copy, so a copied script's fields still point at the original's
			// objects. Unity's Instantiate redirects references inside the copied hierarchy to the
			// copies.
			Component c = (Component)MemberwiseClone();
			c.name = null;
			return c;
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		// A child moves with its parent; the parents' rotation and scale are left out of its position.
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 vc3World = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = vc3World;
			}
		}

		internal Vector3 lossyScale
		{
			get
			{
				Vector3 s = parentTransform == null ? new Vector3(1, 1, 1) : parentTransform.lossyScale;
				return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		public int childCount { get { return children.Count; } }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
		public void Translate(Vector3 translation) { position = position + translation; }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Vector3 e = rotation.eulerAngles;
			rotation = Quaternion.Euler(e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(routine); }
	}

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		// A box centred on the object, as big as its scale with its parents' scale.
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

		internal override Component Copy()
		{
			Renderer r = (Renderer)base.Copy();
			r.material = new Material { mainTexture = material.mainTexture, mainTextureOffset = material.mainTextureOffset };
			return r;
		}
	}

	public class LineRenderer : Renderer
	{
		public readonly Vector3[] positions = new Vector3[2];
		public float startWidth, endWidth;

		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class Collider : Component
	{
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		internal Vector3 velocity;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		/// <summary>
		/// Force goes straight into velocity with no mass or time step, unlike Unity's default
		/// ForceMode.Force.
		/// </summary>
		public void AddForce(Vector3 force) { velocity = velocity + force; }
	}

	public class AudioSource : Component
	{
		public float clipLength = 1;
		public bool loop;
		/// <summary>
		/// Pitch is stored, but Advance ignores it. In Unity, a higher pitch ends a clip sooner.
		/// </summary>
		public float pitch = 1;
		public bool isPlaying { get; private set; }
		float fltPlayed;

		public void Play() { isPlaying = true; fltPlayed = 0; }
		public void Stop() { isPlaying = false; fltPlayed = 0; }
		public void Pause() { isPlaying = false; }

		// A sound that is not looping stops by itself once its clip's length has passed in game time.
		internal void Advance(float fltSeconds)
		{
			if (!isPlaying || loop)
				return;
			fltPlayed += fltSeconds;
			if (fltPlayed >= clipLength)
				Stop();
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		/// <summary>
		/// Does nothing, because no particles exist here and emit is only a flag.
		/// </summary>
		public void ClearParticles() { }
	}

	public class Texture : Object
	{
	}

	public class Camera : Component
	{
		const float fltFieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject o in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (o.GetComponent<Camera>())
						return o.GetComponent<Camera>();
				return null;
			}
		}

		float HalfHeight { get { return (float)System.Math.Tan(fltFieldOfView * System.Math.PI / 360); } }
		float HalfWidth { get { return HalfHeight * Screen.width / Screen.height; } }

		// The camera looks along +z: a screen point maps to the ray through the matching point of its view.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 direction = new Vector3((position.x / Screen.width * 2 - 1) * HalfWidth, (position.y / Screen.height * 2 - 1) * HalfHeight, 1);
			return new Ray(transform.position, direction);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			return new Vector3((d.x / d.z / HalfWidth + 1) / 2 * Screen.width, (d.y / d.z / HalfHeight + 1) / 2 * Screen.height, d.z);
		}
	}

	public class RequireComponent : System.Attribute
	{
		/// <summary>
		/// The type is ignored, so adding a script adds nothing else, whereas Unity adds the
		/// required component.
		/// </summary>
		public RequireComponent(System.Type type) { }
	}
}
