using System;
using UnityEngine;

namespace Caravan.ItemSystem
{
	[Flags]
	public enum TradingGoodType
	{
		Spices = 1,
		Cloth = 2,
		Jewellery = 4,
	}

	/// <summary>
	/// An item asset. A waterskin holds water; a trading good has its type.
	/// </summary>
	public class Item : ScriptableObject
	{
		[SerializeField, LocalizedString]
		string itemName;

		[SerializeField]
		int waterCapacity;

		[SerializeField]
		TradingGoodType tradingGood;

		/// <summary>
		/// The localization key of the item's name.
		/// </summary>
		public string Name { get { return itemName; } }
		public int WaterCapacity { get { return waterCapacity; } }
		public TradingGoodType TradingGood { get { return tradingGood; } }
	}
}
