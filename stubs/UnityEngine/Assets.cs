// Stand-in of the Unity engine's Resources, TextAsset, AnimationCurve and Animator.
// Resources.Load<T>(path) reads Resources/<path>.json beside the program into a new T (its
// serialized fields, as Unity's JsonUtility writes them; a field that holds another asset gives
// that asset's path); a TextAsset gets the file's text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	[Serializable]
	public class AnimationCurve
	{
	}

	/// <summary>
	/// Nothing is animated outside Unity; the parameters set are dropped.
	/// </summary>
	public class Animator : Behaviour
	{
		public static int StringToHash(string name)
		{
			int hash = 0;
			foreach (char c in name)
			{
				hash = hash * 31 + c;
			}
			return hash;
		}

		public void SetBool(int id, bool value)
		{
		}

		public void SetTrigger(int id)
		{
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		/// <summary>
		/// The same path gives the same object while it lives; null when there is no such file.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			Object found;
			if (loaded.TryGetValue(path, out found) && found && type.IsInstanceOfType(found))
			{
				return found;
			}
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			if (!File.Exists(file) || !typeof(ScriptableObject).IsAssignableFrom(type) && type != typeof(TextAsset))
			{
				return null;
			}
			string json = File.ReadAllText(file);
			Object asset;
			if (type == typeof(TextAsset))
			{
				asset = new TextAsset { text = json };
			}
			else
			{
				asset = ScriptableObject.Create(type, o => Populate(o, JsonDocument.Parse(json).RootElement));
			}
			asset.name = Path.GetFileName(path);
			loaded[path] = asset;
			return asset;
		}

		static void Populate(object target, JsonElement json)
		{
			foreach (JsonProperty property in json.EnumerateObject())
			{
				foreach (FieldInfo field in Object.SerializedFields(target.GetType()))
				{
					if (field.Name == property.Name)
					{
						field.SetValue(target, Read(property.Value, field.FieldType, field.GetValue(target)));
						break;
					}
				}
			}
		}

		static object Read(JsonElement json, Type type, object existing)
		{
			if (json.ValueKind == JsonValueKind.Null)
			{
				return null;
			}
			if (typeof(Object).IsAssignableFrom(type))
			{
				return Load(json.GetString(), type);
			}
			if (type.IsEnum)
			{
				return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : Enum.ToObject(type, json.GetInt64());
			}
			if (type.IsPrimitive || type == typeof(string))
			{
				return json.Deserialize(type);
			}
			if (type.IsArray || typeof(IList).IsAssignableFrom(type))
			{
				Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
				var items = new List<object>();
				foreach (JsonElement item in json.EnumerateArray())
				{
					items.Add(Read(item, element, null));
				}
				IList list = type.IsArray ? Array.CreateInstance(element, items.Count) : (IList)Activator.CreateInstance(type);
				for (int i = 0; i < items.Count; i++)
				{
					if (type.IsArray) list[i] = items[i]; else list.Add(items[i]);
				}
				return list;
			}
			object value = existing ?? Activator.CreateInstance(type, true);
			Populate(value, json);
			return value;
		}
	}
}
