namespace Caravan.QuestSystem
{
	/// <summary>
	/// A quest in play: its record and the state machine that runs its asset.
	/// </summary>
	public class QuestRuntime
	{
		readonly QuestRecord record;
		readonly QuestStatemachine statemachine;

		internal QuestRuntime(QuestRecord questRecord, QuestStatemachine questStatemachine)
		{
			record = questRecord;
			statemachine = questStatemachine;
		}

		/// <summary>
		/// The running quest: the controller that the quest's state machine runs. There is no
		/// copy of the asset here, so it is the asset itself.
		/// </summary>
		public QuestAsset QuestAssetInstance
		{
			get { return statemachine.Controller as QuestAsset; }
		}

		public void FailQuest()
		{
			record.Status = QuestStatus.Failed;
		}

		public void SucceedQuest()
		{
			record.Status = QuestStatus.Succeeded;
		}
	}
}
