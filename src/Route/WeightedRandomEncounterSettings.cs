using System;

namespace Caravan.Route
{
	/// <summary>
	/// A random encounter that a route may spawn.
	/// </summary>
	[Serializable]
	public class WeightedRandomEncounterSettings
	{
	}
}
