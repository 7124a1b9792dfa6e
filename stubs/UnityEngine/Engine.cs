// Stand-in for the Unity engine: the scenes in build order and the frame loop, which the player drives.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		internal record Call(MonoBehaviour target, string method, double due);

		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Call> invokes = new List<Call>();
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
		internal static bool building;
		internal static double time;
		internal static float deltaTime;
		internal static int? pending;
		public static string sceneName { get; private set; }
		public static bool quit;

		public static IReadOnlyList<GameObject> Objects => objects;

		// As a fresh start of the program: no scenes, no objects, no prefs, time 0.
		public static void Reset() {
			scenes.Clear();
			Load(-1);
			time = 0;
			pending = null;
			quit = false;
			PlayerPrefs.prefs.Clear();
		}

		public static void AddScene(string name, Action build) {
			scenes.Add((name, build));
		}

		internal static int IndexOf(string name) {
			return scenes.FindIndex(s => s.name == name);
		}

		// Every object of the loaded scene goes, with its pending Invokes, and the new scene is built.
		public static void Load(int index) {
			objects.Clear();
			invokes.Clear();
			destroyed.Clear();
			touching.Clear();
			// -1 only unloads.
			if (index < 0) {
				return;
			}
			sceneName = scenes[index].name;
			Console.WriteLine("scene " + sceneName);
			building = true;
			scenes[index].build();
			building = false;
			StartAll();
		}

		// Start runs once on each behaviour of an active object, before its first Update.
		static void StartAll() {
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started)) {
				behaviour.started = true;
				behaviour.Send("Start");
			}
		}

		public static void Frame(float dt) {
			time += dt;
			deltaTime = dt;
			StartAll();
			Physics(dt);
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started)) {
				behaviour.Send("Update");
			}
			for (Call call; (call = invokes.Where(c => c.due <= time).MinBy(c => c.due)) != null; ) {
				invokes.Remove(call);
				call.target.Send(call.method);
			}
			foreach (GameObject gone in destroyed) {
				Remove(gone);
			}
			destroyed.Clear();
			if (pending is int next) {
				pending = null;
				Load(next);
			}
		}

		static List<MonoBehaviour> Behaviours() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Remove(GameObject gone) {
			objects.Remove(gone);
			invokes.RemoveAll(c => c.target.gameObject == gone);
			foreach (Transform child in gone.transform.children) {
				Remove(child.gameObject);
			}
		}

		// Bodies fall and move; colliders that begin or end to overlap tell both objects' scripts.
		static void Physics(float dt) {
			List<GameObject> active = objects.Where(o => o.activeInHierarchy).ToList();
			// Bodies move once per frame by the dt given to Frame, not in fixed physics steps as
			// in Unity.
			foreach (Rigidbody2D body in active.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null)) {
				body.velocity.y -= 9.81f * body.gravityScale * dt;
				body.transform.position = body.transform.position + body.velocity * dt;
			}
			List<Collider2D> colliders = active.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					(Collider2D, Collider2D) pair = (colliders[i], colliders[j]);
					// Any two overlapping colliders on different objects get trigger messages
					// here, whether or not either has a Rigidbody2D or is set as a trigger; Unity
					// sends them only when at least one has a Rigidbody2D and one is a trigger.
					if (pair.Item1.gameObject != pair.Item2.gameObject && pair.Item1.Overlaps(pair.Item2) && now.Add(pair) && !touching.Contains(pair)) {
						Tell(pair, "OnTriggerEnter2D");
					}
				}
			}
			foreach ((Collider2D, Collider2D) pair in touching.Where(p => !now.Contains(p)).ToList()) {
				Tell(pair, "OnTriggerExit2D");
			}
			touching = now;
		}

		static void Tell((Collider2D a, Collider2D b) pair, string message) {
			foreach ((Collider2D to, Collider2D other) in new[] { pair, (pair.b, pair.a) }) {
				foreach (MonoBehaviour script in to.gameObject.components.OfType<MonoBehaviour>().ToList()) {
					script.Send(message, other);
				}
			}
		}
	}
}
