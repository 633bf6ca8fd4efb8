using UnityEngine;

namespace Caravan.Encounter
{
	/// <summary>
	/// A marker: an encounter that routes start and end at.
	/// </summary>
	public class MarkerSettings : EncounterSettings
	{
		/// <summary>
		/// The marker's own type, which applies while its record has no override.
		/// </summary>
		[SerializeField]
		MarkerType markerType;

		public MarkerType MarkerType { get { return markerType; } }
	}
}
