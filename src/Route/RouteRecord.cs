/*
 * Holds the saved runtime state of one route: a reference to its RouteSettings asset, a visit
 * count and an active flag.
 */
using System;
using Caravan.WorldMap;
using elbeRo.Database;
using elbeRo.Serialization;
using UnityEngine;
using System.Runtime.Serialization;

namespace Caravan.Route
{
	[Serializable]
	[DataContract]
	public class RouteRecord : SerializedUnique, IMapElementBaseRecord
	{
		[SerializeField, DataMember] AssetRef<RouteSettings> routeRef;
		[SerializeField, DataMember] int numVisits;
		[SerializeField, DataMember] bool isActive;

		public RouteRecord(RouteSettings settings)
		{
			// The active flag starts from the asset's StartActive; later changes through IsActive
			// only touch this record's field.
			routeRef = settings;
			isActive = settings.StartActive;
		}
		/// <summary>
		/// The properties are excluded from DataContract, so only the backing fields are
		/// serialized.
		/// </summary>
		[IgnoreDataMember]
		public RouteSettings Settings
		{
			get
			{
				return routeRef;
			}
		}
		[IgnoreDataMember]
		public int NumVisits
		{
			get
			{
				return numVisits;
			}
			set
			{
				numVisits = value;
			}
		}
		[IgnoreDataMember]
		public bool IsActive
		{
			get { return isActive; }
			set { isActive = value; }
		}

		/// <summary>
		/// An inactive route fails at once, and short-circuit evaluation means Settings.Validate is
		/// not called.
		/// </summary>
		public bool Validate()
		{
			return isActive && Settings.Validate(null);
		}
	}
}
