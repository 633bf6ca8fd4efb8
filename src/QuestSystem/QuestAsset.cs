using elbeRo.Statemachine;

namespace Caravan.QuestSystem
{
	/// <summary>
	/// A quest: the controller of a quest state machine.
	/// </summary>
	public class QuestAsset : StatemachineController
	{
	}
}
