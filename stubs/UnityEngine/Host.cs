// Stand-in of the Unity engine's player loop (not Unity's code, nor Unity's API): the host's part.
// It registers scenes with the code that builds them, loads them, runs frames (Start, Update,
// coroutines, then destroys and scene loads at the end of the frame), holds keys, moves the mouse
// and prints what the engine would show on its console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameStep = 1f / 30f;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static int pendingLevel = -1;
		internal static bool building;
		internal static double now;
		internal static Dictionary<KeyCode, int> held = new Dictionary<KeyCode, int>();
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static float mouseX;
		internal static float mouseY;
		public static bool quit;
		public static List<string> log = new List<string>();

		static int frame;
		static List<Routine> routines = new List<Routine>();
		static List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wake;
			public int frame;
		}

		public static void Register(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>
		/// Starts the engine afresh on the scene of that index: time 0, time scale 1, no keys held.
		/// </summary>
		public static void Start(int level)
		{
			now = 0;
			Time.timeScale = 1;
			held.Clear();
			pressed.Clear();
			quit = false;
			log.Clear();
			Load(level);
		}

		/// <summary>
		/// Keeps the object and its children out of the scene, as a prefab.
		/// </summary>
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform)
				Prefab(child.gameObject);
			return go;
		}

		public static void Print(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}

		public static void Hold(KeyCode key, int frames)
		{
			held[key] = frames;
			pressed.Add(key);
		}

		public static void MoveMouse(float dx, float dy)
		{
			mouseX = dx;
			mouseY = dy;
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameStep); i > 0 && !quit; i--)
				Frame(null);
		}

		/// <summary>
		/// One frame; input, such as a click, is handed in after the Update calls, before the
		/// coroutines and the end of the frame.
		/// </summary>
		public static void Frame(Action input)
		{
			frame++;
			Time.deltaTime = FrameStep * Time.timeScale;
			now += Time.deltaTime;
			foreach (Behaviour b in Live())
				Begin(b);
			foreach (Behaviour b in Live()) {
				if (Alive(b)) {
					Begin(b);
					Call(b, "Update");
				}
			}
			if (input != null)
				Guard(input, "input");
			foreach (Routine r in routines.ToArray()) {
				if (r.owner.destroyed || r.owner.gameObject.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.frame < frame && now >= r.wake - 1e-6)
					Step(r);
			}
			foreach (KeyValuePair<Object, double> d in doomed.ToArray()) {
				if (now >= d.Value - 1e-6) {
					doomed.Remove(d);
					Remove(d.Key);
				}
			}
			foreach (KeyCode key in new List<KeyCode>(held.Keys))
				if (--held[key] <= 0)
					held.Remove(key);
			pressed.Clear();
			mouseX = mouseY = 0;
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}

		static void Load(int level)
		{
			pendingLevel = -1;
			foreach (GameObject go in objects.ToArray())
				Remove(go);
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			Application.loadedLevel = level;
			building = true;
			scenes[level].Value();
			building = false;
			Print("Loaded scene " + scenes[level].Key);
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null)
					Enable(go);
			foreach (Behaviour b in Live())
				Begin(b);
		}

		static List<Behaviour> Live()
		{
			List<Behaviour> live = new List<Behaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is Behaviour)
						live.Add((Behaviour)c);
			return live;
		}

		static bool Alive(Behaviour b)
		{
			return !b.destroyed && !b.gameObject.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Begin(Behaviour b)
		{
			if (!b.started && Alive(b)) {
				b.started = true;
				Call(b, "Start");
			}
		}

		/// <summary>
		/// Calls OnEnable on the enabled components of an object that has just become active, and
		/// of its active children.
		/// </summary>
		internal static void Enable(GameObject go)
		{
			if (building || !objects.Contains(go) || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour && ((Behaviour)c).enabled)
					Call(c, "OnEnable");
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelf)
					Enable(child.gameObject);
		}

		/// <summary>
		/// Calls the method of that name, private ones too, if the component has it; an exception is
		/// printed as the engine's console shows it, and the frame goes on.
		/// </summary>
		internal static bool Call(Component c, string method, params object[] args)
		{
			Type type = c.GetType();
			string key = type.FullName + "." + method + "/" + args.Length;
			MethodInfo info;
			if (!methods.TryGetValue(key, out info)) {
				for (Type t = type; t != null && info == null; t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == method && m.GetParameters().Length == args.Length)
							info = m;
				methods[key] = info;
			}
			if (info == null)
				return false;
			Guard(() => info.Invoke(c, args), type.Name + "." + method);
			return true;
		}

		static void Guard(Action action, string where)
		{
			try {
				action();
			} catch (Exception e) {
				if (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				Print(e.GetType().Name + ": " + e.Message + " (" + where + ")");
			}
		}

		/// <summary>
		/// Sends the method to every component of the object that has it; a scene being built hears
		/// nothing.
		/// </summary>
		internal static bool Send(GameObject go, string method, params object[] args)
		{
			bool heard = false;
			if (building)
				return false;
			foreach (Component c in go.components.ToArray())
				heard |= Call(c, method, args);
			return heard;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			r.frame = frame;
			bool more = false;
			Guard(() => more = r.steps.MoveNext(), r.owner.GetType().Name + " coroutine");
			WaitForSeconds wait = more ? r.steps.Current as WaitForSeconds : null;
			r.wake = wait == null ? 0 : now + wait.seconds;
			if (!more)
				routines.Remove(r);
		}

		internal static void DestroyAt(Object obj, double time)
		{
			if ((object)obj != null)
				doomed.Add(new KeyValuePair<Object, double>(obj, time));
		}

		static void Remove(Object obj)
		{
			GameObject go = obj as GameObject;
			Component c = obj as Component;
			if (go != null) {
				foreach (Transform child in go.transform)
					Remove(child.gameObject);
				foreach (Component part in go.components)
					part.destroyed = true;
				go.transform.SetParent(null);
				objects.Remove(go);
			} else if (c != null) {
				c.gameObject.components.Remove(c);
			}
			obj.destroyed = true;
		}
	}
}
