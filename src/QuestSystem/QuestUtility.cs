using Caravan.QuestSystem;

namespace Caravan.QuestSystem
{
	public static class QuestUtility
	{
		/// <summary>
		/// Reuses the player's saved record for the asset or creates and stores one, then registers
		/// it with the runtime manager if it is not there yet.
		/// </summary>
		public static QuestRecord CreateOrLoadRecord(QuestAsset questAsset)
		{
			// find old record
			QuestRecord record = null;
			if (LocalPlayer.Instance != null &&
				LocalPlayer.Instance.Record != null)
			{
				LocalPlayer.Instance.Record.TryGetQuestRecord(questAsset.Id, out record);
			}

			// create new record if old record does not exist
			if (record == null)
			{
				record = new QuestRecord(questAsset);
				if (LocalPlayer.Instance != null &&
					LocalPlayer.Instance.Record != null)
				{
					LocalPlayer.Instance.Record.AddQuestRecord(record);
				}
			}

			// if the quest was not part of the previous session, add it to the runtime manager
			if (!QuestRuntimeManager.HasQuest(record))
			{
				QuestRuntimeManager.AddQuest(record);
			}

			return record;
		}

		/// <summary>
		/// Null when no runtime behaviour exists for the record.
		/// </summary>
		public static QuestRuntime GetQuestRuntime(QuestRecord questRecord)
		{
			QuestRuntimeBehaviour behaviour;
			if (QuestRuntimeManager.TryGetQuestRuntimeBehaviour(questRecord, out behaviour))
			{
				return behaviour.Runtime;
			}

			return null;
		}
	}
}
