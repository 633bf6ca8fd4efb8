namespace Caravan.Encounter
{
	/// <summary>
	/// How a marker shows on the world map.
	/// </summary>
	public enum MarkerType
	{
		Town,
		Oasis,
	}

	/// <summary>
	/// Which encounter an encounter action works on.
	/// </summary>
	public enum EncounterTarget
	{
		/// <summary>
		/// The given encounter.
		/// </summary>
		Encounter,
		/// <summary>
		/// The encounter that belongs to the given quest.
		/// </summary>
		Quest,
	}
}
