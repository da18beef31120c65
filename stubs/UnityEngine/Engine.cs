// Stand-in for Unity's engine (not Unity): the scene, its lifecycle messages and the frame step,
// which the Unity player would run. The player registers scene builders and drives the frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> roots = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int quiet;
		internal static string pending;

		/// <summary>
		/// builder makes the scene's objects, as a scene file would hold them.
		/// </summary>
		public static void Register(string scene, Action builder) {
			scenes[scene] = builder;
		}

		/// <summary>
		/// Replaces the scene: the builder makes all objects first, then every object active in the
		/// hierarchy gets Awake then OnEnable.
		/// </summary>
		public static void Load(string scene) {
			roots.Clear();
			quiet++;
			scenes[scene]();
			quiet--;
			foreach (GameObject go in roots.ToArray()) {
				Sync(go);
			}
		}

		/// <summary>
		/// Every object of the scene, parents before their children.
		/// </summary>
		public static List<GameObject> All() {
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject go in roots) {
				Collect(go, all);
			}
			return all;
		}

		static void Collect(GameObject go, List<GameObject> all) {
			all.Add(go);
			foreach (Transform child in go.transform.children) {
				Collect(child.gameObject, all);
			}
		}

		/// <summary>
		/// One frame's scripts: Start on the behaviours that became active since, then Update on
		/// every started behaviour while it is active in the hierarchy.
		/// </summary>
		public static void Update() {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in All()) {
				foreach (Component c in go.components) {
					if (c is MonoBehaviour) {
						behaviours.Add((MonoBehaviour)c);
					}
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (b.awoken && !b.started && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (b.started && b.gameObject.activeInHierarchy) {
					Call(b, "Update");
				}
			}
			Input.EndFrame();
		}

		/// <summary>
		/// Ends the frame: loads the scene that Application.LoadLevel asked for, and returns its name
		/// (null when none was asked for).
		/// </summary>
		public static string EndFrame() {
			string scene = pending;
			pending = null;
			if (scene != null) {
				Load(scene);
			}
			return scene;
		}

		/// <summary>
		/// Sends Awake (first time) and OnEnable to what became active under go, and notes what
		/// became inactive, so that it gets OnEnable again.
		/// </summary>
		internal static void Sync(GameObject go) {
			if (quiet > 0) {
				return;
			}
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null) {
					continue;
				}
				if (!go.activeInHierarchy) {
					b.enabledSent = false;
					continue;
				}
				if (!b.awoken) {
					b.awoken = true;
					Call(b, "Awake");
				}
				if (!b.enabledSent && go.activeInHierarchy) {
					b.enabledSent = true;
					Call(b, "OnEnable");
				}
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				Sync(child.gameObject);
			}
		}

		/// <summary>
		/// Calls a private or public parameterless method by name, if the behaviour has one. An
		/// exception is printed and the frame goes on, as in Unity.
		/// </summary>
		internal static void Call(MonoBehaviour b, string method) {
			Type type = b.GetType();
			MethodInfo m;
			if (!methods.TryGetValue((type, method), out m)) {
				m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[(type, method)] = m;
			}
			if (m == null) {
				return;
			}
			try {
				m.Invoke(b, null);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}

		/// <summary>
		/// Instantiate: each component is a new instance of its type with its public fields copied;
		/// references into the original's hierarchy point at the copy's counterparts. The copy is a
		/// root named "name(Clone)" at the original's world position; if active, it wakes at once.
		/// </summary>
		internal static GameObject Clone(GameObject original) {
			Dictionary<object, object> map = new Dictionary<object, object>();
			quiet++;
			GameObject copy = CopyTree(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = original.transform.position;
			foreach (KeyValuePair<object, object> pair in map) {
				if (pair.Key is Component && !(pair.Key is Transform)) {
					foreach (FieldInfo f in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
						f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
					}
				}
			}
			quiet--;
			Sync(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<object, object> map) {
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			map[original] = copy;
			map[original.transform] = copy.transform;
			for (int i = 1; i < original.components.Count; i++) {
				Component c = (Component)Activator.CreateInstance(original.components[i].GetType());
				c.gameObject = copy;
				copy.components.Add(c);
				map[original.components[i]] = c;
			}
			if (parent != null) {
				copy.transform.parent = parent;
			}
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			foreach (Transform child in original.transform.children) {
				CopyTree(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		static object Remap(object value, Dictionary<object, object> map) {
			Array array = value as Array;
			if (array != null) {
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) {
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				}
				return copy;
			}
			object counterpart;
			if (value != null && map.TryGetValue(value, out counterpart)) {
				return counterpart;
			}
			return value;
		}
	}
}
