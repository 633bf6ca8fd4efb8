// Stand-in of the Unity engine's scene objects: GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with the engine's messages Awake, OnEnable, Start, OnDisable and OnDestroy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		// The live GameObjects, in the order they were created.
		internal static readonly List<GameObject> Live = new List<GameObject>();

		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject() : this("GameObject")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
			Live.Add(this);
		}

		public Transform transform { get; private set; }

		/// <summary>
		/// Only this object's own flag.
		/// </summary>
		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// The serializer fills the new component's fields; Awake, OnEnable and Start follow at once
		/// when the object is active, else when it is activated.
		/// </summary>
		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type, true);
			component.Attach(this);
			FillSerializableFields(component);
			components.Add(component);
			if (activeInHierarchy)
			{
				component.Enable();
				component.Begin();
			}
			return component;
		}

		internal IEnumerable<Component> Components
		{
			get { return components.ToArray(); }
		}

		internal void Remove(Component component)
		{
			components.Remove(component);
		}

		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
			{
				var all = new List<Component>();
				Collect(all);
				foreach (Component c in all)
				{
					if (value) c.Enable(); else c.Disable();
				}
				if (value)
				{
					foreach (Component c in all) c.Begin();
				}
			}
		}

		// This object's components and those of its active children, as activation reaches them.
		void Collect(List<Component> all)
		{
			all.AddRange(components);
			foreach (Transform child in transform.Children)
			{
				if (child.gameObject.activeSelf)
				{
					child.gameObject.Collect(all);
				}
			}
		}

		internal override void OnDestroyObject()
		{
			foreach (Transform child in transform.Children)
			{
				Destroy(child.gameObject);
			}
			foreach (Component c in Components)
			{
				Destroy(c);
			}
			transform.parent = null;
			Live.Remove(this);
		}
	}

	public class Component : Object
	{
		bool awoken, enabled, started;

		public GameObject gameObject { get; private set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		internal void Attach(GameObject owner)
		{
			gameObject = owner;
			name = owner.name;
		}

		internal void Enable()
		{
			if (!awoken)
			{
				awoken = true;
				Message(this, "Awake");
			}
			if (!enabled)
			{
				enabled = true;
				Message(this, "OnEnable");
			}
		}

		internal void Begin()
		{
			if (enabled && !started)
			{
				started = true;
				Message(this, "Start");
			}
		}

		internal void Disable()
		{
			if (enabled)
			{
				enabled = false;
				Message(this, "OnDisable");
			}
		}

		internal override void OnDestroyObject()
		{
			Disable();
			// Unity sends OnDestroy only to components that were awake.
			if (awoken)
			{
				Message(this, "OnDestroy");
			}
			gameObject.Remove(this);
		}

		/// <summary>
		/// With includeInactive false, inactive objects and their children are left out.
		/// </summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var found = new List<T>();
			Find(gameObject, includeInactive, found);
			return found.ToArray();
		}

		static void Find<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in go.Components)
			{
				if (c is T t)
				{
					found.Add(t);
				}
			}
			foreach (Transform child in go.transform.Children)
			{
				Find(child.gameObject, includeInactive, found);
			}
		}

		/// <summary>
		/// Calls the method of that name on every component of this GameObject, as Unity's
		/// SendMessage does; the host runs a frame with SendMessage("Update").
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in gameObject.Components)
			{
				Message(c, methodName);
			}
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>
		/// The world position; a parent does not move its children here.
		/// </summary>
		public Vector3 position { get; set; }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		internal IEnumerable<Transform> Children
		{
			get { return children.ToArray(); }
		}
	}
}
