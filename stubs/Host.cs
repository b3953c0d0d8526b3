// The stand-in's own controls, not Unity API: the part of the engine that runs the game loop,
// places scenes, delivers clicks, keys and contacts, and records what the GUI draws and what
// sound plays. Tests and the example drive the scripts through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
	/// <summary>One thing drawn by an OnGUI call in the last frame.</summary>
	public class Drawn
	{
		public string Kind;
		public string Text;
		public Rect Rect;
		public Font Font;
		public override string ToString() => Kind + ": " + Text;
	}

	public static class Host
	{
		/// <summary>Unscaled length of one frame, in seconds.</summary>
		public static float FrameTime = 0.02f;
		/// <summary>The build's scene names in build order, mapping a level index to its name.</summary>
		public static List<string> SceneNames = new List<string>();
		/// <summary>Places the objects of the named scene when a level loads.</summary>
		public static Action<string> PlaceScene;
		public static readonly List<Drawn> Drawn = new List<Drawn>();
		public static readonly List<(AudioSource Source, AudioClip Clip)> OneShots = new List<(AudioSource, AudioClip)>();
		public static readonly List<string> Log = new List<string>();
		public static readonly HashSet<string> Keys = new HashSet<string>();
		public static readonly HashSet<string> Buttons = new HashSet<string>();
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static bool QuitRequested;
		public static int FrameCount;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static float realtime, gameTime;
		internal static bool placing;
		internal static readonly List<Component> toWake = new List<Component>();
		internal static readonly HashSet<UnityEngine.Object> toDestroy = new HashSet<UnityEngine.Object>();
		internal static object pendingLevel;
		internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		internal static HashSet<string> lastButtons = new HashSet<string>();
		internal static string click;
		internal static bool clickTaken;
		internal static readonly Dictionary<int, float> slides = new Dictionary<int, float>();
		internal static int controlIndex;
		internal static Event keyEvent;
		internal static System.Random random = new System.Random();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(MonoBehaviour Owner, string Method, float Due)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		class Routine
		{
			public MonoBehaviour Owner;
			public IEnumerator Body;
			public float Due;
			public int Frame;
		}

		/// <summary>Empties the scene and puts time, input, screen and records back to their start.</summary>
		public static void Reset(int seed = 0)
		{
			objects.Clear(); toWake.Clear(); toDestroy.Clear(); routines.Clear(); invokes.Clear(); ignored.Clear();
			Drawn.Clear(); OneShots.Clear(); Log.Clear(); Keys.Clear(); Buttons.Clear(); Axes.Clear(); lastButtons.Clear(); slides.Clear();
			SceneNames.Clear();
			PlaceScene = null; pendingLevel = null; click = null; keyEvent = null; placing = false;
			realtime = gameTime = 0; FrameCount = 0; FrameTime = 0.02f; QuitRequested = false;
			Time.timeScale = 1; Time.deltaTime = 0;
			Screen.width = 1920; Screen.height = 1080; Screen.currentResolution = new Resolution { width = 1920, height = 1080 };
			Screen.showCursor = true; Screen.fullScreen = false;
			GUI.skin = null; GUI.color = new Color(1, 1, 1, 1);
			Application.loadedLevel = 0; Application.loadedLevelName = ""; Application.isLoadingLevel = false;
			random = seed == 0 ? new System.Random() : new System.Random(seed);
		}

		/// <summary>Opens a scene as the engine opens the first one: its objects are placed, then woken.</summary>
		public static void Open(string level, Action place = null)
		{
			Application.loadedLevelName = level;
			Application.loadedLevel = SceneNames.IndexOf(level);
			Place(place ?? (() => PlaceScene?.Invoke(level)));
		}

		/// <summary>Objects made inside place wake together once all of them are there.</summary>
		public static void Place(Action place)
		{
			placing = true;
			try { place(); }
			finally { placing = false; }
			var woken = toWake.ToList();
			toWake.Clear();
			foreach (var c in woken) Wake(c);
		}

		/// <summary>A game object held outside the scene: never found, sent no message.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		public static void Frame(int count = 1)
		{
			for (int n = 0; n < count; n++) OneFrame();
		}

		/// <summary>Runs frames for this many unscaled seconds.</summary>
		public static void Run(float seconds) => Frame((int)Math.Ceiling(seconds / FrameTime - 1e-4));

		/// <summary>One frame in which the GUI button or toggle with this label is clicked.</summary>
		public static bool Click(string label)
		{
			click = label; clickTaken = false;
			OneFrame();
			click = null;
			return clickTaken;
		}

		/// <summary>One frame whose GUI event is the press of this key.</summary>
		public static void Press(string key)
		{
			keyEvent = Event.KeyboardEvent(key);
			OneFrame();
			keyEvent = null;
		}

		/// <summary>From the next frame on, the index-th slider or scrollbar drawn returns this value once.</summary>
		public static void Slide(int index, float value) => slides[index] = value;

		/// <summary>Two objects meet as triggers: each gets OnTriggerEnter with the other's collider.</summary>
		public static void Trigger(GameObject a, GameObject b)
		{
			Collider ca = ColliderOf(a), cb = ColliderOf(b);
			if (Ignored(ca, cb)) return;
			Send(a, "OnTriggerEnter", cb);
			Send(b, "OnTriggerEnter", ca);
		}

		/// <summary>Two objects collide at a point: each gets OnCollisionEnter about the other.</summary>
		public static void Collide(GameObject a, GameObject b, Vector3 point)
		{
			Collider ca = ColliderOf(a), cb = ColliderOf(b);
			if (Ignored(ca, cb)) return;
			Send(a, "OnCollisionEnter", new Collision(cb, point));
			Send(b, "OnCollisionEnter", new Collision(ca, point));
		}

		/// <summary>A moving character controller hits another object.</summary>
		public static void ControllerHit(GameObject mover, GameObject other)
		{
			Send(mover, "OnControllerColliderHit", new ControllerColliderHit(ColliderOf(other)));
		}

		public static string ScreenText() => string.Join("\n", Drawn);

		static Collider ColliderOf(GameObject g) => (Collider)g.GetComponent(typeof(Collider)) ?? g.AddComponent<Collider>();

		static bool Ignored(Collider a, Collider b) => ignored.Contains((a, b)) || ignored.Contains((b, a));

		internal static void Send(GameObject g, string message, params object[] args)
		{
			foreach (var c in g.components.ToList())
				if (c is MonoBehaviour m && m.enabled && !m.destroyed) Call(m, message, args);
		}

		/// <summary>A component made in the scene wakes now, or with the rest of a scene being placed.</summary>
		internal static void Made(Component c)
		{
			if (placing) toWake.Add(c);
			else if (c.gameObject.inScene) Wake(c);
		}

		internal static void Wake(Component c)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour m)
			{
				Call(m, "Awake");
				Call(m, "Main");
			}
			if (c is AudioSource a && a.enabled && a.playOnAwake && a.clip != null) a.Play();
		}

		static MethodInfo Message(Type t, string name, int arity)
		{
			if (messages.TryGetValue((t, name + arity), out var found)) return found;
			for (var type = t; type != null && type != typeof(MonoBehaviour) && found == null; type = type.BaseType)
				found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == arity);
			return messages[(t, name + arity)] = found;
		}

		/// <summary>Calls a message by name whatever its access; an IEnumerator result runs as a coroutine.</summary>
		internal static void Call(MonoBehaviour m, string name, params object[] args)
		{
			var method = Message(m.GetType(), name, args.Length) ?? (args.Length > 0 ? Message(m.GetType(), name, 0) : null);
			if (method == null) return;
			object result;
			try { result = method.Invoke(m, method.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator routine) StartRoutine(m, routine);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { Owner = owner, Body = body };
			if (Step(r)) routines.Add(r);
			return new Coroutine();
		}

		static bool Step(Routine r)
		{
			if (!r.Body.MoveNext()) return false;
			r.Frame = FrameCount;
			r.Due = r.Body.Current is WaitForSeconds w ? gameTime + w.seconds : gameTime;
			return true;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, gameTime + delay));
		internal static bool IsInvoking(MonoBehaviour owner, string method) => invokes.Any(i => ReferenceEquals(i.Owner, owner) && i.Method == method);

		static IEnumerable<MonoBehaviour> Live() => objects.ToList().SelectMany(g => g.components.ToList()).OfType<MonoBehaviour>().Where(m => !m.destroyed && m.enabled);

		static void SendAll(string message, bool startedOnly = true)
		{
			foreach (var m in Live().ToList())
				if (!m.destroyed && (m.started || !startedOnly)) Call(m, message);
		}

		static void StartPending()
		{
			foreach (var m in Live().Where(m => !m.started).ToList())
			{
				m.started = true;
				Call(m, "Start");
			}
		}

		static void OneFrame()
		{
			FrameCount++;
			realtime += FrameTime;
			Time.deltaTime = FrameTime * Time.timeScale;
			gameTime += Time.deltaTime;
			StartPending();
			if (Time.timeScale != 0) SendAll("FixedUpdate");
			StartPending();
			SendAll("Update");
			foreach (var due in invokes.Where(i => i.Due <= gameTime).ToList())
			{
				invokes.Remove(due);
				if (!due.Owner.destroyed) Call(due.Owner, due.Method);
			}
			foreach (var r in routines.ToList())
			{
				if (r.Owner.destroyed) routines.Remove(r);
				else if (r.Frame < FrameCount && r.Due <= gameTime && !Step(r)) routines.Remove(r);
			}
			SendAll("LateUpdate");
			Drawn.Clear();
			controlIndex = 0;
			GUI.skin = null;
			SendAll("OnGUI");
			if (slides.Count > 0 && controlIndex > 0) slides.Clear();
			lastButtons = new HashSet<string>(Buttons);
			EndFrame();
		}

		static void EndFrame()
		{
			foreach (var o in toDestroy.ToList()) o.Remove();
			toDestroy.Clear();
			if (pendingLevel == null) return;
			var level = pendingLevel;
			pendingLevel = null;
			foreach (var g in objects.ToList())
				if (!g.kept) g.Remove();
			Application.loadedLevel = level is int i ? i : SceneNames.IndexOf((string)level);
			Application.loadedLevelName = level is string s ? s : (i = (int)level) >= 0 && i < SceneNames.Count ? SceneNames[i] : "";
			Place(() => PlaceScene?.Invoke(Application.loadedLevelName));
			foreach (var m in Live().ToList())
				if (!m.destroyed) Call(m, "OnLevelWasLoaded", Application.loadedLevel);
			Application.isLoadingLevel = false;
		}
	}
}
