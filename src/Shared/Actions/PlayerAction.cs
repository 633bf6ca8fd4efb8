/*
 * Empty base for player actions, hidden from the component menu and usable in dialog, encounter
 * and quest statemachines through its interfaces.
 */
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.QuestSystem;

using elbeRo.Serialization;
using elbeRo.Statemachine;

using Parameter = elbeRo.Statemachine.ParameterAttribute;
using UnityEngine;

namespace Caravan.Shared.Actions
{
	[AddComponentMenu("")]
	public class PlayerAction : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
	{
	}
}
