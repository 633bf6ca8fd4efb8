using elbeRo.Statemachine;

namespace Caravan.QuestSystem
{
	/// <summary>
	/// A running quest state machine; its Controller is the running QuestAsset.
	/// </summary>
	public class QuestStatemachine : Statemachine
	{
		/// <summary>
		/// Entering a SucceededQuestState succeeds the quest before the state's actions run.
		/// </summary>
		public override void EnterState(string name)
		{
			if (Controller.GetState(name) is SucceededQuestState)
			{
				QuestUtility.CreateOrLoadRecord(Controller as QuestAsset).GetRuntime().SucceedQuest();
			}
			base.EnterState(name);
		}
	}
}
