// Host side of the Unity stand-in (not Unity API): the build list, the scene builder, the input
// setters that stand for the player, and Frame(), which runs one frame of the game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameSeconds = 0.02f;
		public static string[] Scenes = new string[0];
		/// <summary>Builds the named scene's objects, as Unity would from the scene file.</summary>
		public static Action<string> Builder;
		public static bool quit;
		internal static string pending;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		public static List<GameObject> ActiveObjects { get { return objects.Where(o => o.activeInHierarchy).ToList(); } }

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double wake; public long ran; }
		class Timer { public double at; public GameObject owner; public Action act; }
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Timer> timers = new List<Timer>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static double clock;
		static long frame;

		public static void MouseDown(Vector3 position)
		{
			Input.mousePosition = position;
			Input.mouseDown = Input.mouseHeld = true;
		}
		public static void MouseUp() { Input.mouseUp = true; Input.mouseHeld = false; }
		public static void Key(KeyCode key) { Input.keys.Add(key); }
		public static void Drag(Vector2 delta) { Input.touches.Add(new Touch { deltaPosition = delta }); }

		/// <summary>
		/// One frame: a pending scene load, Awake and OnEnable, Start, Update, trigger and collision
		/// enters, then coroutines, Invokes and timed Destroys on scaled time. One-frame input is cleared.
		/// </summary>
		public static void Frame()
		{
			frame++;
			clock += Time.deltaTime;
			if (pending != null) Load();
			foreach (var b in Behaviours().Where(b => !b.awoken))
			{
				b.awoken = true;
				Call(b, "Awake");
				if (b.enabled) Call(b, "OnEnable");
			}
			foreach (var b in Behaviours().Where(b => !b.started && b.enabled))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (var b in Behaviours().Where(b => b.started && b.enabled))
				Call(b, "Update");
			Touch();
			foreach (var r in routines.ToList().Where(r => r.ran < frame && r.wake <= clock + 1e-6))
			{
				if (r.owner.gameObject.activeInHierarchy) Step(r);
				else routines.Remove(r);
			}
			foreach (var t in timers.ToList().Where(t => t.at <= clock + 1e-6))
			{
				timers.Remove(t);
				if (!t.owner.destroyed) t.act();
			}
			Input.keys.Clear();
			Input.touches.Clear();
			Input.mouseDown = Input.mouseUp = false;
		}

		static void Load()
		{
			foreach (var o in objects.Where(o => o.transform.parent == null).ToList()) Remove(o);
			routines.Clear();
			timers.Clear();
			touching.Clear();
			string name = pending;
			pending = null;
			Application.loadedLevel = Array.IndexOf(Scenes, name);
			Builder(name);
			Console.WriteLine("scene: " + name);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToList().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());
		}

		internal static IEnumerable<Collider> Colliders()
		{
			return ActiveObjects.SelectMany(o => o.components.OfType<Collider>());
		}

		/// <summary>Sends the enter messages for each pair of boxes that overlap now and did not last frame.</summary>
		static void Touch()
		{
			var live = Colliders().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					if (!a.Overlaps(b) || !now.Add((a, b)) || touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						a.gameObject.SendMessage("OnTriggerEnter", b);
						b.gameObject.SendMessage("OnTriggerEnter", a);
					}
					else
					{
						a.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = b });
						b.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = a });
					}
				}
			touching = now;
		}

		/// <summary>Calls a script's method by name, if it has one; an exception is printed and play goes on.</summary>
		internal static object Call(object target, string method, object arg = null)
		{
			var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return null;
			try
			{
				return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
				return null;
			}
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Step(routine);
		}

		/// <summary>Runs a coroutine to its next yield; WaitForSeconds sets when it goes on, anything else waits a frame.</summary>
		static void Step(Routine r)
		{
			r.ran = frame;
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Console.WriteLine(e); more = false; }
			if (!more) { routines.Remove(r); return; }
			var wait = r.body.Current as WaitForSeconds;
			r.wake = clock + (wait == null ? 0 : wait.seconds);
		}

		internal static void After(float seconds, GameObject owner, Action act)
		{
			timers.Add(new Timer { at = clock + seconds, owner = owner, act = act });
		}

		/// <summary>Destroys an object and its children, calling OnDisable on its running behaviours.</summary>
		internal static void Remove(GameObject o)
		{
			if (o.destroyed) return;
			foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => b.awoken && b.enabled && o.activeInHierarchy))
				Call(b, "OnDisable");
			foreach (var child in o.transform.children.ToList()) Remove(child.gameObject);
			o.destroyed = true;
			o.transform.parent = null;
			objects.Remove(o);
		}
	}
}
