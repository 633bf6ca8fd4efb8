using Caravan.Agent;
using Caravan.Encounter;
using Caravan.QuestSystem;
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
		/// True when the quest was open and is now accepted, with its giver; false otherwise.
		/// </summary>
		public bool TryAcceptQuest(QuestRecord questRecord, AgentRecord questGiver)
		{
			if (questRecord.Status != QuestStatus.Open)
			{
				return false;
			}
			questRecord.Status = QuestStatus.Accepted;
			questRecord.QuestGiver = questGiver;
			return true;
		}

		/// <summary>
		/// True when the quest was open and is now denied; false otherwise.
		/// </summary>
		public bool TryDenyQuest(QuestRecord questRecord)
		{
			if (questRecord.Status != QuestStatus.Open)
			{
				return false;
			}
			questRecord.Status = QuestStatus.Denied;
			return true;
		}

		/// <summary>
		/// The player's caravan enters the encounter.
		/// </summary>
		public void EnterEncounter(EncounterRecord encounterRecord)
		{
			CaravanController.EnterEncounter(encounterRecord);
		}
	}
}
