using System;
using UnityEngine;

namespace Caravan.WorldMap
{
	/// <summary>
	/// The world map's graph.
	/// </summary>
	[Serializable]
	public class WorldMapGraph
	{
	}

	/// <summary>
	/// The scene's world map.
	/// </summary>
	public class WorldMapController : MonoBehaviour
	{
		[SerializeField]
		WorldMapGraph worldMap;

		public WorldMapGraph WorldMap
		{
			get { return worldMap; }
		}
	}
}
