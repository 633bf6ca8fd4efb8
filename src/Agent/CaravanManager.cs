using UnityEngine;

namespace Caravan.Agent
{
	public static class CaravanManager
	{
		/// <summary>
		/// Makes a new caravan from the asset the player's caravan, with its controller on a new
		/// GameObject.
		/// </summary>
		public static CaravanController CreateCaravanForPlayer(LocalPlayer player, CaravanAsset asset)
		{
			var record = new CaravanRecord(asset);
			player.Record.CaravanRecord = record;
			var controller = new GameObject("Caravan").AddComponent<CaravanController>();
			controller.Record = record;
			return controller;
		}
	}
}
