using UnityEngine;

namespace Caravan.WorldMap
{
	/// <summary>
	/// An element of the world map: a route or an encounter.
	/// </summary>
	public class MapElementBase : ScriptableObject
	{
		protected virtual void OnEnable()
		{
		}
	}
}
