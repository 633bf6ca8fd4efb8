using elbeRo.Statemachine;

namespace Caravan.QuestSystem
{
	/// <summary>
	/// A state of a quest's state machine.
	/// </summary>
	public class QuestState : SerializedState
	{
	}
}
