using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using elbeRo.Database;
using UnityEngine;

namespace Caravan.ItemSystem
{
	/// <summary>
	/// The items a caravan carries, one entry a unit.
	/// </summary>
	[Serializable]
	[DataContract]
	public class Inventory
	{
		[SerializeField, DataMember]
		List<AssetRef<Item>> items = new List<AssetRef<Item>>();

		IEnumerable<Item> Items
		{
			get { return items.Select(i => (Item)i); }
		}

		internal void Add(Item item)
		{
			items.Add(item);
		}

		public int GetNumberOfWaterskins()
		{
			return Items.Count(i => i.WaterCapacity > 0);
		}

		internal int GetWaterskinCapacity()
		{
			return Items.Sum(i => i.WaterCapacity);
		}

		/// <summary>
		/// Removes one unit of that item; false when there is none. The inventory is not drawn here,
		/// so refreshUI has nothing to refresh.
		/// </summary>
		public bool RemoveItemOfAssetType(Item item, bool refreshUI)
		{
			int index = items.FindIndex(i => (Item)i == item);
			if (index < 0)
			{
				return false;
			}
			items.RemoveAt(index);
			return true;
		}

		/// <summary>
		/// Removes one unit of a trading good of the masked types, at random or the first one; false
		/// when none is left.
		/// </summary>
		public bool RemoveTradingGood(TradingGoodType types, bool random, bool refreshUI)
		{
			var goods = Items.Where(i => (i.TradingGood & types) != 0).ToList();
			if (goods.Count == 0)
			{
				return false;
			}
			return RemoveItemOfAssetType(goods[random ? UnityEngine.Random.Range(0, goods.Count) : 0], refreshUI);
		}
	}
}
