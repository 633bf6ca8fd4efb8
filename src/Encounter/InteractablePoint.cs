using System;
using System.Runtime.Serialization;
using elbeRo.Database;
using elbeRo.Serialization;
using UnityEngine;

namespace Caravan.Encounter
{
	/// <summary>
	/// An interactable point of interest in an encounter.
	/// </summary>
	public class InteractablePointSettings : ScriptableObject
	{
	}

	/// <summary>
	/// Saved state of an interactable point; a new one is enabled.
	/// </summary>
	[Serializable]
	[DataContract]
	public class InteractablePointRecord : SerializedUnique
	{
		[SerializeField, DataMember] AssetRef<InteractablePointSettings> settings;
		[SerializeField, DataMember] bool isEnabled = true;

		public InteractablePointRecord(InteractablePointSettings settings)
		{
			this.settings = settings;
		}

		[IgnoreDataMember]
		public InteractablePointSettings Settings
		{
			get { return settings; }
		}

		[IgnoreDataMember]
		public bool IsEnabled
		{
			get { return isEnabled; }
			set { isEnabled = value; }
		}
	}
}
