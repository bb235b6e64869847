// Stand-in for the Unity engine, not the engine itself: objects, components and transforms.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		public static implicit operator bool(Object o) => o != null;

		/// <summary>Clones a game object with its components and children into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be cloned here; any other Object throws on the cast, which
			// Unity's Instantiate accepts.
			var copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class Component : Object {
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		/// <summary>
		/// This is a shallow copy, so a clone's fields still point at the original's objects. Unity
		/// instead remaps references within the cloned hierarchy.
		/// </summary>
		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => active = value;

		/// <summary>Finds an active object of the scene by name.</summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>Creates the component and calls its Awake.</summary>
		public Component AddComponent(Type componentType) => Attach((Component)Activator.CreateInstance(componentType));

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>Calls the method by name on each component.</summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var c in components.ToArray()) {
				Engine.Call(c, methodName, value);
			}
		}

		Component Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			Engine.Call(c, "Awake");
			return c;
		}

		internal GameObject Clone(Transform parent) {
			var copy = new GameObject(name) { active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (var c in components) {
				var k = c.Copy();
				k.started = false;
				copy.Attach(k);
			}
			foreach (var child in transform.children) {
				child.gameObject.Clone(copy.transform);
			}
			return copy;
		}
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		Transform up;

		/// <summary>Setting it keeps the local position and rotation.</summary>
		public Transform parent {
			get => up;
			set {
				// Unity keeps the world pose when the parent is set and removes the child from its
				// old parent; here the old parent still lists it.
				up = value;
				value?.children.Add(this);
			}
		}

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Vector3 position {
			get => up == null ? localPosition : up.position + up.rotation * localPosition;
			set => localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position);
		}

		public Quaternion rotation {
			get => up == null ? localRotation : up.rotation * localRotation;
			set => localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
	}
}
