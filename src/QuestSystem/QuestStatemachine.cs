using elbeRo.Statemachine;

namespace Caravan.QuestSystem
{
	/// <summary>
	/// A running quest state machine; its Controller is the running QuestAsset.
	/// </summary>
	public class QuestStatemachine : Statemachine
	{
	}
}
