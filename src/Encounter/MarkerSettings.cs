namespace Caravan.Encounter
{
	/// <summary>
	/// A marker: an encounter that routes start and end at.
	/// </summary>
	public class MarkerSettings : EncounterSettings
	{
	}
}
