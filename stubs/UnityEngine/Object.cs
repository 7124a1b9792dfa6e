// Stand-in for the Unity engine: GameObject and its components, with Destroy and Instantiate.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static void Destroy(Object obj) {
			// Only a GameObject can be destroyed here, and other Objects fail the cast; Unity's
			// Destroy also takes a component.
			Engine.destroyed.Add((GameObject)obj);
		}

		public static Transform Instantiate(Transform original, Vector3 position, Quaternion rotation) {
			Transform copy = Copy(original.gameObject, null);
			// The copy is always made active; in Unity it keeps the original's active state.
			copy.gameObject.SetActive(true);
			copy.position = position;
			return copy;
		}

		// Copies the object and its children into the loaded scene, each component field by field.
		static Transform Copy(GameObject original, Transform parent) {
			GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			copy.transform.parent = parent;
			copy.transform.position = original.transform.position;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component component in original.components.Where(c => c is not Transform)) {
				copy.components.Add(component.CopyTo(copy));
			}
			Engine.objects.Add(copy);
			foreach (Transform child in original.transform.children) {
				Copy(child.gameObject, copy.transform);
			}
			return copy.transform;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		// One made while a scene is built belongs to it; one made outside any scene is an asset.
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			if (Engine.building) {
				Engine.objects.Add(this);
			}
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal Component CopyTo(GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		Vector3 localPosition;
		public Vector3 eulerAngles;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		// A child's position follows its parent.
		public Vector3 position {
			// Only the parent's position is added; Unity also applies the parent's rotation and
			// scale.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void Translate(Vector3 translation) {
			position = position + translation;
		}

		public void Rotate(Vector3 axis, float angle) {
			// Angles are summed without wrapping; Unity reads eulerAngles back within 0 to 360.
			eulerAngles = eulerAngles + axis * angle;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.Call(this, methodName, Engine.time + time));
		}

		// Messages reach the scripts' private methods by name, as in Unity.
		internal void Send(string message, params object[] args) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
