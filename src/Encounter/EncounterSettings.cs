using Caravan.WorldMap;

namespace Caravan.Encounter
{
	/// <summary>
	/// An encounter on the world map.
	/// </summary>
	public class EncounterSettings : MapElementBase
	{
	}
}
