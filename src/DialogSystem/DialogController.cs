using elbeRo.Statemachine;

namespace Caravan.DialogSystem
{
	/// <summary>
	/// A dialog: a state machine whose states hold dialog actions.
	/// </summary>
	public class DialogController : StatemachineController
	{
	}
}
