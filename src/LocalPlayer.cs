using UnityEngine;

namespace Caravan
{
	/// <summary>
	/// The local player in the scene, with its saved record.
	/// </summary>
	public class LocalPlayer : MonoBehaviourSingleton<LocalPlayer>
	{
		[SerializeField]
		PlayerRecord record;

		public PlayerRecord Record
		{
			get { return record; }
		}

		/// <summary>
		/// The controller of the player's caravan, null while the caravan is not in the scene.
		/// </summary>
		public CaravanController CaravanController
		{
			get { return record.CaravanRecord ? record.CaravanRecord.Controller : null; }
		}

		public void AddCredits(int amount)
		{
			record.Credits += amount;
		}

		/// <summary>
		/// Takes the amount only when the player has that much.
		/// </summary>
		public bool RemoveCredits(int amount)
		{
			if (record.Credits < amount)
			{
				return false;
			}
			record.Credits -= amount;
			return true;
		}

		/// <summary>
		/// The player's caravan enters the encounter.
		/// </summary>
		public void EnterEncounter(Encounter.EncounterRecord encounterRecord)
		{
			CaravanController.EnterEncounter(encounterRecord);
		}
	}
}
