// Stand-in of the Unity engine (UnityEngine.Object, ScriptableObject and the engine's messages).
// Plain: only what the game's scripts and the host's part call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	[Flags]
	public enum HideFlags
	{
		None = 0,
		HideInHierarchy = 1,
	}

	public class Object
	{
		bool destroyed;

		public string name { get; set; }

		public HideFlags hideFlags { get; set; }

		/// <summary>
		/// False for null and for a destroyed object, as in Unity.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			if (ReferenceEquals(x, null)) return !y;
			if (ReferenceEquals(y, null)) return !x;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Destroys at once (Unity waits for the end of the frame): sends OnDisable and OnDestroy.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj)
			{
				obj.OnDestroyObject();
				obj.destroyed = true;
			}
		}

		/// <summary>
		/// The first live component of type T in the scene; with includeInactive false, components of
		/// inactive objects are left out.
		/// </summary>
		public static T FindObjectOfType<T>(bool includeInactive) where T : Object
		{
			foreach (GameObject go in GameObject.Live)
			{
				if (includeInactive || go.activeInHierarchy)
				{
					foreach (Component c in go.Components)
					{
						if (c is T t)
						{
							return t;
						}
					}
				}
			}
			return null;
		}

		internal virtual void OnDestroyObject()
		{
			Message(this, "OnDisable");
			Message(this, "OnDestroy");
		}

		/// <summary>
		/// Calls the engine message of that name, found at any access level.
		/// </summary>
		internal static void Message(object target, string method)
		{
			for (Type t = target.GetType(); t != null && t != typeof(Object); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null)
				{
					try
					{
						m.Invoke(target, null);
					}
					catch (TargetInvocationException e)
					{
						ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
					return;
				}
			}
		}

		/// <summary>
		/// Unity's serializer never leaves a serialized field of a [Serializable] class type null:
		/// such fields get a new instance before Awake, a string gets "" and an array an empty array.
		/// </summary>
		internal static void FillSerializableFields(object target, int depth = 0)
		{
			if (depth > 7)
			{
				return;
			}
			foreach (FieldInfo field in SerializedFields(target.GetType()))
			{
				Type type = field.FieldType;
				if (field.GetValue(target) == null && (type == typeof(string) || type.IsArray && type.GetArrayRank() == 1))
				{
					field.SetValue(target, type.IsArray ? Array.CreateInstance(type.GetElementType(), 0) : string.Empty);
				}
				else if (field.GetValue(target) == null && type.IsClass && !type.IsAbstract && !type.IsArray && type != typeof(string) && type != typeof(object)
					&& !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type)
					&& type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null)
				{
					object value = Activator.CreateInstance(type);
					FillSerializableFields(value, depth + 1);
					field.SetValue(target, value);
				}
			}
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!field.IsDefined(typeof(NonSerializedAttribute), false) && (field.IsPublic || field.IsDefined(typeof(SerializeField), true)))
					{
						yield return field;
					}
				}
			}
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)Create(typeof(T), null);
		}

		/// <summary>
		/// Creates the asset, lets load fill its fields, then sends Awake and OnEnable.
		/// </summary>
		internal static ScriptableObject Create(Type type, Action<ScriptableObject> load)
		{
			var asset = (ScriptableObject)Activator.CreateInstance(type, true);
			asset.name = string.Empty;
			FillSerializableFields(asset);
			if (load != null)
			{
				load(asset);
			}
			Message(asset, "Awake");
			Message(asset, "OnEnable");
			return asset;
		}
	}
}
