// Stand-in for Unity's engine (not Unity): objects, components and transforms, with only the
// members that the game's scripts and the player call.
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Copies the whole hierarchy; see Engine.Clone.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object {
			return (T)(Object)Engine.Clone((GameObject)(Object)original);
		}

		/// <summary>
		/// Takes the object and its children out of the scene and out of its parent, at once.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject go = (GameObject)obj;
			if (go.transform.parent != null) {
				go.transform.parent.children.Remove(go.transform);
			} else {
				Engine.roots.Remove(go);
			}
			go.MarkDestroyed();
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.roots.Add(this);
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeInHierarchy {
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Becoming active in the hierarchy sends Awake (the first time) and OnEnable.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
			Engine.Sync(this);
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		/// <summary>
		/// Used by the player's scene builders, before the scene sends Awake.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Calls the named parameterless method on every behaviour of this object.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour) {
					Engine.Call((MonoBehaviour)c, methodName);
				}
			}
		}

		/// <summary>
		/// An active object of the scene with that name, or null.
		/// </summary>
		public static GameObject Find(string name) {
			foreach (GameObject go in Engine.All()) {
				if (go.activeInHierarchy && go.name == name) {
					return go;
				}
			}
			return null;
		}

		internal void MarkDestroyed() {
			destroyed = true;
			foreach (Transform child in transform.children) {
				child.gameObject.MarkDestroyed();
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken;
		internal bool enabledSent;
		internal bool started;

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	/// <summary>
	/// No rotation: position (world) = parent position + parent's world scale * localPosition.
	/// </summary>
	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
			set { localPosition = parent == null ? value : Vector3.Divide(value - parent.position, parent.lossyScale); }
		}

		public Vector3 lossyScale {
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		/// <summary>
		/// Setting it keeps the world position and scale, as Unity does.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				Vector3 scale = lossyScale;
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				} else {
					Engine.roots.Remove(gameObject);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				} else {
					Engine.roots.Add(gameObject);
				}
				position = world;
				localScale = value == null ? scale : Vector3.Divide(scale, value.lossyScale);
				Engine.Sync(gameObject);
			}
		}

		/// <summary>
		/// The direct child with that name, or null.
		/// </summary>
		public Transform FindChild(string name) {
			foreach (Transform child in children) {
				if (child.name == name) {
					return child;
				}
			}
			return null;
		}
	}
}
