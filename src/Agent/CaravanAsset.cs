using System.Collections.Generic;
using Caravan.ItemSystem;
using UnityEngine;

namespace Caravan.Agent
{
	/// <summary>
	/// The asset that a new caravan is made from: its agents, items and water supply.
	/// </summary>
	public class CaravanAsset : ScriptableObject
	{
		[SerializeField]
		List<AgentSettings> agents = new List<AgentSettings>();

		[SerializeField]
		List<Item> items = new List<Item>();

		[SerializeField]
		int waterSupply;

		public List<AgentSettings> Agents { get { return agents; } }
		public List<Item> Items { get { return items; } }
		public int WaterSupply { get { return waterSupply; } }
	}
}
