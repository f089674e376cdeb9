// Stand-in for Unity 4's engine (UnityEngine), the scene: objects, components, the hierarchy, coroutine handles, contacts, sound and named blank placeholders for art; written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>Done at the end of the frame; a GameObject goes with its children.</summary>
		public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);

		/// <summary>Copies a GameObject with its children and components, named "X(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Engine.Copy((GameObject)original, position, rotation);

		internal Object CloneMembers() => (Object)MemberwiseClone();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, isPrefab;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();

		public bool active { get => activeSelf; set => SetActive(value); }
		public void SetActive(bool value) => activeSelf = value;
		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			Attach(component);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(c => !c.destroyed && type.IsInstanceOfType(c));

		/// <summary>Calls the method of that name on every script of this object.</summary>
		public void SendMessage(string methodName) => Engine.Send(this, methodName, null);

		/// <summary>The first active object in the scene with that name.</summary>
		public static GameObject Find(string name) =>
			Engine.objects.Find(o => o.name == name && !o.isPrefab && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public AudioSource audio => gameObject.audio;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the routine to its first yield at once, then on from frame to frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	/// <summary>Position is kept relative to the parent; rotation is the object's own.</summary>
	public sealed class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public Vector3 up => rotation * Vector3.up;
		public Vector3 right => rotation * Vector3.right;

		/// <summary>Moves in the object's own space.</summary>
		public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
		public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
	}

	/// <summary>A flat view, one unit a pixel, centred on the camera.</summary>
	public sealed class Camera : Behaviour
	{
		public static Camera main =>
			Engine.objects.Find(o => o.tag == "MainCamera" && !o.isPrefab && o.activeInHierarchy && o.GetComponent<Camera>() != null)?.GetComponent<Camera>();

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3(p.x - c.x + Screen.width / 2f, p.y - c.y + Screen.height / 2f, p.z - c.z);
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>Moves its transform but never below its floor: a height the host may set, else where it stood when its first Move began.</summary>
	public sealed class CharacterController : Collider
	{
		public float? floor;
		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion)
		{
			var p = transform.position;
			floor ??= p.y;
			p = p + motion;
			isGrounded = p.y <= floor.Value;
			if (isGrounded) p.y = floor.Value;
			transform.position = p;
		}
	}

	public enum ForceMode { Impulse }

	/// <summary>No solver: an impulse adds to the velocity, nothing moves the body.</summary>
	public sealed class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force;
	}

	public sealed class Collision
	{
		public Collider collider;
		public GameObject gameObject => collider.gameObject;
	}

	public sealed class ControllerColliderHit
	{
		public Collider collider;
	}

	/// <summary>No output: it plays until stopped or until its clip's length has passed.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		bool playing;
		float startedAt;

		public bool isPlaying => playing && (clip == null || Time.time - startedAt < clip.length);
		public void Play() { playing = true; startedAt = Time.time; }
		public void Stop() => playing = false;
	}

	public sealed class AudioClip : Object
	{
		public float length;
	}

	/// <summary>A blank placeholder: a name and nothing to draw.</summary>
	public sealed class Texture2D : Object
	{
		public Texture2D(string name) { this.name = name; }
	}

	public sealed class GUIStyleState
	{
		public Color textColor = new Color(0, 0, 0, 1);
	}

	public sealed class GUIStyle
	{
		public string name;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle(string name) { this.name = name; }
	}

	public sealed class GUISkin : Object
	{
		public GUISkin(string name) { this.name = name; }
	}

	public sealed class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class YieldInstruction
	{
	}

	/// <summary>Counts game time, so it stalls while timeScale is 0.</summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;
		internal float resumeAt;
		internal int resumeFrame;
		internal Coroutine awaited;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
