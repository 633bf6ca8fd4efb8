using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Caravan.WorldMap;
using elbeRo.Database;
using UnityEngine;

namespace Caravan.Encounter
{
	/// <summary>
	/// Saved state of one encounter. The links to its live encounter and running state machine are
	/// runtime state.
	/// </summary>
	[Serializable]
	[DataContract]
	[KnownType(typeof(MarkerRecord))]
	public class EncounterRecord : ParameterRecord, IMapElementBaseRecord
	{
		[SerializeField, DataMember] AssetRef<EncounterSettings> settings;
		[SerializeField, DataMember] bool isActive;
		[SerializeField, DataMember] List<InteractablePointRecord> interactablePoints = new List<InteractablePointRecord>();

		AbstractEncounter encounter;
		EncounterStatemachine runtime;

		/// <summary>
		/// The initial active flag comes from the settings, and each interactable point the
		/// settings list gets its record.
		/// </summary>
		public EncounterRecord(EncounterSettings settings)
		{
			this.settings = settings;
			isActive = settings.StartActive;
			foreach (InteractablePointSettings point in settings.InteractablePoints)
			{
				interactablePoints.Add(new InteractablePointRecord(point));
			}
		}

		[IgnoreDataMember]
		public EncounterSettings Settings
		{
			get { return settings; }
		}

		/// <summary>
		/// Whether the encounter shows on the world map.
		/// </summary>
		[IgnoreDataMember]
		public bool IsActive
		{
			get { return isActive; }
			set { isActive = value; }
		}

		/// <summary>
		/// The live encounter in the scene, if there is one.
		/// </summary>
		[IgnoreDataMember]
		public AbstractEncounter Encounter
		{
			get { return encounter; }
		}

		/// <summary>
		/// Null when the encounter has no such point.
		/// </summary>
		public InteractablePointRecord GetInteractablePointRecord(InteractablePointSettings settings)
		{
			return interactablePoints.Find(p => p.Settings == settings);
		}

		public string GetLocalizedName()
		{
			return Localizer.Get(Settings.EncounterName);
		}

		/// <summary>
		/// The encounter's running state machine; null while the encounter is not running.
		/// </summary>
		public EncounterStatemachine GetEncounterRuntime()
		{
			return runtime ? runtime : null;
		}

		internal void Link(AbstractEncounter encounter, EncounterStatemachine runtime)
		{
			this.encounter = encounter;
			this.runtime = runtime;
		}
	}

	/// <summary>
	/// Saved state of a marker: its reputation, icon and type override.
	/// </summary>
	[Serializable]
	[DataContract]
	public class MarkerRecord : EncounterRecord
	{
		[SerializeField, DataMember] int reputation;
		[SerializeField, DataMember] bool useAlternativeIcon;
		[DataMember] MarkerType? markerTypeOverride;

		public MarkerRecord(MarkerSettings settings) : base(settings)
		{
		}

		/// <summary>
		/// A negative amount removes reputation.
		/// </summary>
		public void AddOrRemoveReputation(int amount)
		{
			reputation += amount;
		}

		[IgnoreDataMember]
		public bool UseAlternativeIcon
		{
			get { return useAlternativeIcon; }
			set { useAlternativeIcon = value; }
		}

		/// <summary>
		/// The override once one is set, else the marker's own type.
		/// </summary>
		[IgnoreDataMember]
		public MarkerType MarkerType
		{
			get { return markerTypeOverride ?? ((MarkerSettings)Settings).MarkerType; }
			set { markerTypeOverride = value; }
		}

		public void ResetMarkerTypeOverride()
		{
			markerTypeOverride = null;
		}
	}
}
