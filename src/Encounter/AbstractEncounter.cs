using System;
using System.Collections.Generic;
using UnityEngine;

namespace Caravan.Encounter
{
	/// <summary>
	/// A live encounter in the scene. Its children hold its agents and spawnpoints. When it wakes
	/// it takes the record of its settings and runs their state machine.
	/// </summary>
	public class AbstractEncounter : CachedMonoBehaviour
	{
		[SerializeField]
		EncounterSettings settings;

		EncounterRecord record;

		/// <summary>
		/// Set by code that creates the encounter, before it wakes.
		/// </summary>
		internal EncounterSettings Settings
		{
			set { settings = value; }
		}

		public EncounterRecord Record
		{
			get { return record; }
		}

		/// <summary>
		/// The interactable points that the settings list.
		/// </summary>
		public IEnumerable<InteractablePointSettings> InteractablePoints
		{
			get { return settings.InteractablePoints; }
		}

		protected override void Awake()
		{
			base.Awake();
			record = EncounterUtility.CreateOrLoadRecord(settings);
			EncounterStatemachine runtime = null;
			if (settings.Statemachine)
			{
				runtime = gameObject.AddComponent<EncounterStatemachine>();
				runtime.Controller = settings.Statemachine;
			}
			record.Link(this, runtime);
		}

		/// <summary>
		/// Finds the spawnpoint with that guid among the children, inactive ones included.
		/// </summary>
		public bool TryGetSpawnpoint(string guid, out Spawnpoint spawnpoint)
		{
			spawnpoint = Array.Find(GetComponentsInChildren<Spawnpoint>(true), s => s.Guid == guid);
			return spawnpoint;
		}
	}
}
