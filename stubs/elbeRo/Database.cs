// Replacement of the elbeRo framework's records and databases: SerializedUnique, RuntimeDatabase,
// AssetRef, AbstractDatabase and GraphUtilities, all ready for DataContract saves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;

namespace elbeRo.Serialization
{
	/// <summary>
	/// A record with a unique id; it tests true when it is not null.
	/// </summary>
	[Serializable]
	[DataContract]
	public class SerializedUnique
	{
		[SerializeField, DataMember]
		string uniqueId = Guid.NewGuid().ToString();

		public static implicit operator bool(SerializedUnique unique)
		{
			return unique != null;
		}
	}
}

namespace elbeRo.Database
{
	/// <summary>
	/// A saved list of runtime records.
	/// </summary>
	[Serializable]
	[DataContract]
	public class RuntimeDatabase<T> : IEnumerable<T>
	{
		[SerializeField, DataMember]
		List<T> items = new List<T>();

		public void Add(T item)
		{
			if (items == null)
			{
				items = new List<T>();
			}
			items.Add(item);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return (items ?? new List<T>()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>
	/// A saved reference to an asset: it keeps the asset's name and loads it again from Resources
	/// after a save is read. A missing asset gives null.
	/// </summary>
	[Serializable]
	[DataContract]
	public class AssetRef<T> where T : UnityEngine.Object
	{
		[SerializeField, DataMember]
		string path;

		[NonSerialized]
		T asset;

		public static implicit operator AssetRef<T>(T asset)
		{
			return new AssetRef<T> { asset = asset, path = asset ? asset.name : null };
		}

		public static implicit operator T(AssetRef<T> reference)
		{
			if (reference == null)
			{
				return null;
			}
			if (!reference.asset && reference.path != null)
			{
				reference.asset = Resources.Load<T>(reference.path);
			}
			return reference.asset;
		}
	}

	/// <summary>
	/// An asset that lists assets of one kind.
	/// </summary>
	public class AbstractDatabase<T> : ScriptableObject
	{
		[SerializeField]
		List<T> assets = new List<T>();
	}
}

namespace elbeRo.Graphs
{
	public static class GraphUtilities
	{
		/// <summary>
		/// A stable hash of a name (32-bit FNV-1a), the same on every run.
		/// </summary>
		public static int StringToHash(string s)
		{
			unchecked
			{
				uint hash = 2166136261;
				foreach (char c in s ?? string.Empty)
				{
					hash = (hash ^ c) * 16777619;
				}
				return (int)hash;
			}
		}
	}
}
