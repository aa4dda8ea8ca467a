// The stand-in engine's own loop and host hooks: the part of Unity that runs the scripts.
// It keeps the scene's objects, calls the lifecycle by name (Awake, OnEnable, Start, Update,
// coroutines, LateUpdate), runs sphere triggers, destroys at the end of the frame and loads scenes.
// Nothing in src/ calls these hooks; the start program and the tests do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 0.02f;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static bool building;
		static string pendingScene;

		internal static double time;
		internal static int frame;

		/// <summary>Every line that print, OpenURL, scene loads and the ad stand-ins wrote.</summary>
		public static readonly List<string> Printed = new List<string>();
		public static bool Quit;

		/// <summary>The name of the scene loaded last.</summary>
		public static string Scene => scenes.Count > Application.loadedLevel ? scenes[Application.loadedLevel].name : null;

		// Remove takes a destroyed object out of the list, so every object in it is live.
		public static IEnumerable<GameObject> Objects => objects;

		public static void Log(string line)
		{
			Printed.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>Registers a scene in build order; build makes its objects.</summary>
		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>Holds the object outside the scene, as a prefab: no calls, not found, kept across loads.</summary>
		public static GameObject Prefab(GameObject root)
		{
			foreach (var t in Tree(root.transform)) { t.gameObject.prefab = true; objects.Remove(t.gameObject); }
			return root;
		}

		/// <summary>Forgets every object, scene, coroutine, key, saved value in memory and the clock.</summary>
		public static void Reset()
		{
			objects.Clear(); scenes.Clear(); coroutines.Clear(); doomed.Clear(); touching.Clear(); Printed.Clear();
			pendingScene = null; building = false; Quit = false; time = 0; frame = 0;
			Time.timeScale = 1; Application.loadedLevel = 0;
			Input.Clear();
			PlayerPrefs.Forget();
			Random.source = new System.Random(1);
		}

		public static void LoadScene(string name)
		{
			pendingScene = name;
		}

		static void Load(string name)
		{
			int index = scenes.FindIndex(s => s.name == name);
			if (index < 0) throw new ArgumentException($"Scene {name} is not registered");
			foreach (var o in objects.ToList())
				if (!o.transform.root.gameObject.kept) Remove(o);
			touching.Clear();
			Application.loadedLevel = index;
			Log("Scene: " + name);
			var before = objects.Count;
			building = true;
			try { scenes[index].build(); }
			finally { building = false; }
			foreach (var o in objects.Skip(before).ToList()) if (o.transform.parent == null && o.activeInHierarchy) Wake(o);
		}

		/// <summary>Loads the scene with this build index at once (the host's first scene).</summary>
		public static void Start(int index = 0) => Load(scenes[index].name);

		/// <summary>Runs one frame.</summary>
		public static void Step()
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			Triggers();
			var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours)
				if (!b.started && Running(b)) { b.started = true; b.Call("Start"); }
			foreach (var b in behaviours) if (b.started && Running(b)) b.Call("Update");
			foreach (var c in coroutines.ToList())
				if (coroutines.Contains(c) && frame >= c.resumeFrame && time + 1e-6 >= c.resumeAt) Advance(c);
			foreach (var b in behaviours) if (b.started && Running(b)) b.Call("LateUpdate");
			foreach (var cc in objects.SelectMany(o => o.components.OfType<CharacterController>())) cc.Measure();
			Input.EndFrame();
			foreach (var d in doomed.ToList())
				if (d.at <= time + 1e-6) { doomed.Remove(d); Remove(d.obj); }
			if (pendingScene != null) { var s = pendingScene; pendingScene = null; Load(s); }
		}

		/// <summary>Runs frames for this many seconds of frame time.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !Quit; i--) Step();
		}

		public static void Hold(KeyCode key) => Input.Press(key);
		public static void Release(KeyCode key) => Input.Lift(key);
		public static void Click(float x, float y) => Input.Click(new Vector3(x, y, 0));

		static bool Running(MonoBehaviour b) => !b.destroyed && b.enabled && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;

		internal static IEnumerable<Transform> Tree(Transform t) => new[] { t }.Concat(t.children.ToList().SelectMany(Tree));

		internal static void Register(GameObject o) => objects.Add(o);

		internal static void Added(Component c)
		{
			if (!building && c is MonoBehaviour b && c.gameObject.activeInHierarchy && !c.gameObject.prefab) { b.awoken = true; b.Call("Awake"); b.Call("OnEnable"); }
		}

		static void Wake(GameObject root)
		{
			foreach (var t in Tree(root.transform))
			{
				if (!t.gameObject.activeInHierarchy) continue;
				foreach (var b in t.gameObject.components.OfType<MonoBehaviour>().ToList())
				{
					if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
					if (b.enabled) b.Call("OnEnable");
				}
			}
		}

		internal static void ActiveChanged(GameObject o, bool wasActive)
		{
			if (building || o.prefab) return;
			if (!wasActive && o.activeInHierarchy) Wake(o);
			if (wasActive && !o.activeInHierarchy) coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
		}

		internal static void Keep(Object target)
		{
			var o = target as GameObject ?? (target as Component)?.gameObject;
			if (o != null) o.transform.root.gameObject.kept = true;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			doomed.Add((obj, time + t));
		}

		static void Remove(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject g)
			{
				foreach (var t in Tree(g.transform)) { t.gameObject.destroyed = true; t.destroyed = true; foreach (var c in t.gameObject.components) c.destroyed = true; objects.Remove(t.gameObject); }
				g.transform.parent?.children.Remove(g.transform);
			}
			else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			coroutines.RemoveAll(c => c.owner.destroyed);
		}

		internal static Object Clone(Object original)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject Copy(GameObject o, Transform parent)
			{
				var c = new GameObject(o == source ? o.name + "(Clone)" : o.name) { tag = o.tag, activeFlag = o.activeFlag };
				map[o] = c;
				map[o.transform] = c.transform;
				if (parent != null) { c.transform.parent = parent; }
				c.transform.localPosition = o.transform.localPosition;
				c.transform.localRotation = o.transform.localRotation;
				c.transform.localScale = o.transform.localScale;
				foreach (var comp in o.components)
				{
					var copy = (Component)Activator.CreateInstance(comp.GetType());
					copy.gameObject = c;
					c.components.Add(copy);
					map[comp] = copy;
				}
				foreach (var child in o.transform.children.ToList()) Copy(child.gameObject, c.transform);
				return c;
			}
			// As in Unity, the clone has no parent and keeps the original's world placement.
			var root = Copy(source, null);
			root.transform.position = source.transform.position;
			root.transform.rotation = source.transform.rotation;
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
				foreach (var f in Fields(pair.Key.GetType()))
				{
					// Unlike Unity's Instantiate, which copies only serialized fields and gives
					// the copy its own arrays and lists, this copies every field, private ones
					// too, and shares any array or list with the original; only references to
					// objects inside the copied tree are redirected.
					var value = f.GetValue(pair.Key);
					if (value is Object v && map.TryGetValue(v, out var inside)) value = inside;
					f.SetValue(pair.Value, value);
				}
			if (!building && root.activeInHierarchy) Wake(root);
			return original is GameObject ? root : map[original];
		}

		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (var t = type; t != typeof(Component); t = t.BaseType)
				if (t != typeof(MonoBehaviour))
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						yield return f;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Log($"Exception in {c.owner.GetType().Name} coroutine: {e}"); more = false; }
			if (!more) { coroutines.Remove(c); return; }
			c.resumeFrame = frame + 1;
			// Only WaitForSeconds is waited out by time. Any other yielded value, a nested
			// coroutine included, resumes on the next frame, whereas Unity waits for a nested
			// coroutine to end and waits for the end of the frame on WaitForEndOfFrame.
			c.resumeAt = c.routine.Current is WaitForSeconds w ? time + w.seconds : 0;
		}

		static void Triggers()
		{
			var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					// Unity reports trigger contact only when one of the pair has a Rigidbody, and
					// it tests the real shapes. Here any pair with a trigger and different roots
					// touches once their centres are closer than the two radii added.
					if ((!a.isTrigger && !b.isTrigger) || a.transform.root == b.transform.root) continue;
					if (Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius) now.Add((a, b));
				}
			foreach (var (a, b) in now)
			{
				// A script of an earlier pair may have switched one of these off this frame.
				if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
				if (!touching.Contains((a, b))) Tell(a, b, "OnTriggerEnter");
				Tell(a, b, "OnTriggerStay");
			}
			foreach (var (a, b) in touching.Except(now).ToList())
				if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy && !a.destroyed && !b.destroyed) Tell(a, b, "OnTriggerExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Tell(Collider a, Collider b, string message)
		{
			foreach (var s in a.gameObject.components.OfType<MonoBehaviour>().ToList()) if (!s.destroyed && !a.destroyed) s.Call(message, b);
			foreach (var s in b.gameObject.components.OfType<MonoBehaviour>().ToList()) if (!s.destroyed && !b.destroyed) s.Call(message, a);
		}

		internal static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float best = float.MaxValue;
			foreach (var c in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()))
			{
				var to = c.transform.position - ray.origin;
				float along = Vector3.Dot(to, ray.direction);
				float miss = (to - ray.direction * along).magnitude;
				if (miss > c.radius) continue;
				float d = along - (float)Math.Sqrt(c.radius * c.radius - miss * miss);
				// Only the hit point is filled in, whereas Unity also reports the collider, the
				// normal and the distance.
				if (d >= 0 && d < best) { best = d; hit = new RaycastHit { point = ray.origin + ray.direction * d }; }
			}
			return best < float.MaxValue;
		}
	}
}
