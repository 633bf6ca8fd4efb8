using elbeRo.Statemachine;
using UnityEngine;

namespace Caravan.Encounter
{
	/// <summary>
	/// The state machine of an encounter, owned by the encounter's settings.
	/// </summary>
	public class EncounterStatemachineController : StatemachineController
	{
		[SerializeField]
		EncounterSettings parent;

		public EncounterSettings Parent
		{
			get { return parent; }
		}
	}

	/// <summary>
	/// A running encounter state machine; its Controller is the running
	/// EncounterStatemachineController.
	/// </summary>
	public class EncounterStatemachine : Statemachine
	{
	}
}
