// Stand-in for Unity 4's engine (UnityEngine), the host-facing side, a class of the stand-in's own: it runs frames, calls the scripts' messages by name, runs coroutines, builds levels, keeps prefabs out of the scene and takes the host's pointer, typing, touches and contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The builder of each level index, run by Application.LoadLevel.</summary>
		public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();
		/// <summary>What the last GUI pass drew.</summary>
		public static readonly List<Drawn> Drawn = new List<Drawn>();
		/// <summary>Exceptions thrown by the scripts' messages, which the frame goes on after, as the engine does.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static bool QuitAsked { get; internal set; }
		/// <summary>The active objects of the scene that have no parent.</summary>
		public static IEnumerable<GameObject> TopLevel => objects.Where(o => !o.isPrefab && o.transform.parent == null && o.activeInHierarchy);

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(GameObject, GameObject)> inside = new List<(GameObject, GameObject)>();
		static readonly Queue<Vector2> taps = new Queue<Vector2>();
		static readonly Queue<Touch> touches = new Queue<Touch>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static Vector2? tap, held;
		internal static Touch? touch;
		internal static string typed;
		internal static int? pendingLevel;
		static int frame;
		static double clock;

		/// <summary>No objects; prefs, time, input and the plug-ins' state cleared; timeScale 1.</summary>
		public static void Reset()
		{
			Clear();
			destroyQueue.Clear();
			taps.Clear();
			touches.Clear();
			Drawn.Clear();
			Errors.Clear();
			tap = held = null;
			touch = null;
			typed = null;
			pendingLevel = null;
			QuitAsked = false;
			frame = 0;
			clock = 0;
			Time.time = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			Input.acceleration = Vector3.zero;
			Screen.width = 320;
			Screen.height = 480;
			Physics.gravity = new Vector3(0, -9.81f, 0);
			Random.source = new System.Random(1);
			PlayerPrefs.DeleteAll();
			WaypointManager.Paths.Clear();
			AdMobAndroid.bannerUp = false;
		}

		static void Clear()
		{
			foreach (var o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			inside.Clear();
		}

		/// <summary>Destroys every object and runs the level's builder.</summary>
		public static void Load(int level)
		{
			Clear();
			Application.loadedLevel = level;
			Levels[level]();
		}

		/// <summary>Keeps an object and its children out of the scene: no messages, not found, only copied.</summary>
		public static GameObject Prefab(GameObject gameObject)
		{
			gameObject.isPrefab = true;
			foreach (var child in gameObject.transform.children) Prefab(child.gameObject);
			return gameObject;
		}

		/// <summary>Frames for that many seconds, or until the game quits.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds * 60); i < n && !QuitAsked; i++) Frame();
		}

		/// <summary>One frame of 1/60 s times timeScale.</summary>
		public static void Frame()
		{
			frame++;
			clock += Time.timeScale / 60.0;
			Time.time = (float)clock;
			tap = taps.Count > 0 ? taps.Dequeue() : null;
			touch = touches.Count > 0 ? touches.Dequeue() : null;
			foreach (var b in Live())
			{
				if (!b.awoken && Runs(b, false))
				{
					b.awoken = true;
					Call(b, "Awake", null);
				}
			}
			foreach (var b in Live())
			{
				if (!b.started && Runs(b, false) && b.enabled)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			if (Time.timeScale > 0)
			{
				Each("FixedUpdate");
				inside.RemoveAll(p => !p.Item1.activeInHierarchy || !p.Item2.activeInHierarchy);
				foreach (var (a, b) in inside.ToList()) Both(a, b, "OnTriggerStay");
			}
			Each("Update");
			foreach (var co in coroutines.ToList())
			{
				if (Ready(co)) Step(co);
			}
			coroutines.RemoveAll(co => co.done);
			Drawn.Clear();
			foreach (var b in Live())
			{
				if (Runs(b, true))
				{
					GUI.Fresh();
					Call(b, "OnGUI", null);
				}
			}
			foreach (var o in destroyQueue.ToList()) Remove(o);
			destroyQueue.Clear();
			if (pendingLevel is int level)
			{
				pendingLevel = null;
				Load(level);
			}
		}

		static List<MonoBehaviour> Live() => behaviours.Where(b => !b.gameObject.isPrefab).ToList();

		static bool Runs(MonoBehaviour b, bool started) =>
			!b.destroyed && b.gameObject.activeInHierarchy && (!started || b.started && b.enabled);

		static void Each(string message)
		{
			foreach (var b in Live())
			{
				if (Runs(b, true)) Call(b, message, null);
			}
		}

		/// <summary>Calls the message on every script of the object, with its one argument or none.</summary>
		internal static void Send(GameObject target, string message, object argument)
		{
			foreach (var b in target.components.OfType<MonoBehaviour>().ToList())
			{
				if (!b.destroyed) Call(b, message, argument);
			}
		}

		static void Call(MonoBehaviour b, string message, object argument)
		{
			var type = b.GetType();
			if (!methods.TryGetValue((type, message), out var method))
			{
				for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
				}
				methods[(type, message)] = method;
			}
			if (method == null) return;
			object result;
			try
			{
				result = method.Invoke(b, method.GetParameters().Length == 1 ? new[] { argument } : null);
			}
			catch (TargetInvocationException e)
			{
				Error(type.Name + "." + message, e.InnerException);
				return;
			}
			if (result is IEnumerator routine) StartCoroutine(b, routine);
		}

		static void Error(string where, Exception e)
		{
			Errors.Add(where + ": " + e);
			Console.Error.WriteLine("Exception in " + where + ": " + e.Message);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { routine = routine, owner = owner };
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		/// <summary>Null waits a frame, WaitForSeconds game time, a Coroutine its end. A coroutine ends with its object.</summary>
		static bool Ready(Coroutine co)
		{
			if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true;
			return !co.done && frame >= co.resumeFrame && Time.time >= co.resumeAt - 0.0001f && (co.awaited == null || co.awaited.done);
		}

		static void Step(Coroutine co)
		{
			try
			{
				co.done = !co.routine.MoveNext();
			}
			catch (Exception e)
			{
				Error(co.owner.GetType().Name + " coroutine", e);
				co.done = true;
			}
			if (co.done) return;
			co.resumeFrame = frame + 1;
			co.resumeAt = co.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			co.awaited = co.routine.Current as Coroutine;
		}

		static void Remove(Object o)
		{
			if (o is GameObject go)
			{
				foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
				go.transform.parent = null;
				go.destroyed = true;
				objects.Remove(go);
				go.components.ForEach(c => Remove(c));
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				if (c is MonoBehaviour b) behaviours.Remove(b);
				if (!c.gameObject.destroyed) c.gameObject.components.Remove(c);
			}
		}

		internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = CopyTree(original, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var clone in map.Values.OfType<Component>())
			{
				for (var t = clone.GetType(); t != typeof(Object); t = t.BaseType)
				{
					foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(clone) is Object value && map.TryGetValue(value, out var mapped)) field.SetValue(clone, mapped);
					}
				}
			}
			return copy;
		}

		static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			copy.transform.rotation = original.transform.rotation;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (var component in original.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)component.CloneMembers();
				if (clone is MonoBehaviour b) b.awoken = b.started = false;
				copy.Attach(clone);
				map[component] = clone;
			}
			foreach (var child in original.transform.children)
			{
				var childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.parent = copy.transform;
				childCopy.transform.localPosition = child.localPosition;
			}
			return copy;
		}

		/// <summary>A tap the next GUI pass gives to the first button that holds it.</summary>
		public static void Tap(float x, float y) => taps.Enqueue(new Vector2(x, y));
		/// <summary>A held pointer keeps a RepeatButton under it true until Release.</summary>
		public static void Hold(float x, float y) => held = new Vector2(x, y);
		public static void Release() => held = null;
		/// <summary>Text the next TextField takes.</summary>
		public static void Type(string text) => typed += text;
		/// <summary>A touch the scripts see for one frame; queued touches come a frame each.</summary>
		public static void Touch(TouchPhase phase, float x, float y) => touches.Enqueue(new Touch { phase = phase, position = new Vector2(x, y) });

		/// <summary>A's character controller runs into B: A hears OnControllerColliderHit, B a collision with A (Enter, then Stay).</summary>
		public static void Hit(GameObject a, GameObject b)
		{
			Send(a, "OnControllerColliderHit", new ControllerColliderHit { collider = ColliderOf(b) });
			Send(b, "OnCollisionEnter", new Collision { collider = ColliderOf(a) });
			Send(b, "OnCollisionStay", new Collision { collider = ColliderOf(a) });
		}

		/// <summary>Two bodies touch: each hears OnCollisionEnter with the other.</summary>
		public static void Collide(GameObject a, GameObject b)
		{
			Send(a, "OnCollisionEnter", new Collision { collider = ColliderOf(b) });
			Send(b, "OnCollisionEnter", new Collision { collider = ColliderOf(a) });
		}

		/// <summary>Two bodies part: each hears OnCollisionExit with the other.</summary>
		public static void Separate(GameObject a, GameObject b)
		{
			Send(a, "OnCollisionExit", new Collision { collider = ColliderOf(b) });
			Send(b, "OnCollisionExit", new Collision { collider = ColliderOf(a) });
		}

		/// <summary>A is inside B's trigger: both hear OnTriggerEnter, then OnTriggerStay each physics step until Exit.</summary>
		public static void Enter(GameObject a, GameObject b)
		{
			inside.Add((a, b));
			Both(a, b, "OnTriggerEnter");
		}

		public static void Exit(GameObject a, GameObject b)
		{
			inside.Remove((a, b));
			Both(a, b, "OnTriggerExit");
		}

		static void Both(GameObject a, GameObject b, string message)
		{
			Send(a, message, ColliderOf(b));
			Send(b, message, ColliderOf(a));
		}

		static Collider ColliderOf(GameObject gameObject) => gameObject.collider ?? gameObject.AddComponent<Collider>();
	}
}
