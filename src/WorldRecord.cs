using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Caravan.Encounter;
using Caravan.Route;
using elbeRo.Serialization;
using UnityEngine;

namespace Caravan
{
	/// <summary>
	/// Saved state of the world map: the records of its routes and encounters.
	/// </summary>
	[Serializable]
	[DataContract]
	public class WorldRecord : SerializedUnique
	{
		[SerializeField, DataMember] RouteRuntimeDatabase routes = new RouteRuntimeDatabase();
		[SerializeField, DataMember] List<EncounterRecord> encounters = new List<EncounterRecord>();

		[IgnoreDataMember]
		public RouteRuntimeDatabase Routes
		{
			get { return routes; }
		}

		/// <summary>
		/// The newest matching encounter record, or null.
		/// </summary>
		internal EncounterRecord FindEncounter(Predicate<EncounterRecord> match)
		{
			return encounters.FindLast(match);
		}

		internal void AddEncounter(EncounterRecord record)
		{
			encounters.Add(record);
		}
	}
}
