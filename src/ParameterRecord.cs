/*
 * Stores typed parameters in one dictionary of boxed values keyed by hash; each Set method writes
 * through Set, and each Get method reads through Get, which checks the stored value's runtime
 * type. All types share one key space, so a hash holds one value at a time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using elbeRo.Serialization;
using UnityEngine;

namespace Caravan
{
	/// <summary>
	/// A record with typed parameters keyed by a parameter's hash, as quest and encounter state
	/// machines read and write them. A parameter never set reads as its type's default.
	/// </summary>
	[Serializable]
	[DataContract]
	public class ParameterRecord : SerializedUnique
	{
		readonly Dictionary<int, object> parameters = new Dictionary<int, object>();

		T Get<T>(int hash)
		{
			object value;
			// The value is returned only when it is of type T. For example, after SetInt(h, 3),
			// GetFloat(h) gives 0f, because a boxed int is not a float. An unset or null entry
			// gives default(T).
			return parameters.TryGetValue(hash, out value) && value is T ? (T)value : default(T);
		}

		void Set(int hash, object value)
		{
			// The indexer overwrites any earlier value under the hash, even one of another type.
			parameters[hash] = value;
		}

		public bool GetBool(int hash) { return Get<bool>(hash); }
		public int GetInt(int hash) { return Get<int>(hash); }
		public float GetFloat(int hash) { return Get<float>(hash); }
		public string GetString(int hash) { return Get<string>(hash); }
		public Color GetColor(int hash) { return Get<Color>(hash); }
		public Vector2 GetVector2(int hash) { return Get<Vector2>(hash); }
		public Vector3 GetVector3(int hash) { return Get<Vector3>(hash); }
		public Quaternion GetQuaternion(int hash) { return Get<Quaternion>(hash); }
		public UnityEngine.Object GetObject(int hash) { return Get<UnityEngine.Object>(hash); }
		/// <summary>
		/// Every stored value passes the object check, so this returns whatever any setter stored.
		/// </summary>
		public object GetInstance(int hash) { return Get<object>(hash); }

		public void SetBool(int hash, bool value) { Set(hash, value); }
		public void SetInt(int hash, int value) { Set(hash, value); }
		public void SetFloat(int hash, float value) { Set(hash, value); }
		public void SetString(int hash, string value) { Set(hash, value); }
		public void SetColor(int hash, Color value) { Set(hash, value); }
		public void SetVector2(int hash, Vector2 value) { Set(hash, value); }
		public void SetVector3(int hash, Vector3 value) { Set(hash, value); }
		public void SetQuaternion(int hash, Quaternion value) { Set(hash, value); }
		public void SetObject(int hash, UnityEngine.Object value) { Set(hash, value); }
		public void SetInstance(int hash, object value) { Set(hash, value); }
	}
}
