using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.QuestSystem;
using elbeRo.Statemachine;
using UnityEngine;

namespace Caravan.Shared.Actions.Caravan
{
	/// <summary>
	/// An empty menu path hides this base class; caravan actions can run in dialogs, encounters and
	/// quests.
	/// </summary>
	[AddComponentMenu("")]
	public class CaravanAction : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
	{
	}
}
