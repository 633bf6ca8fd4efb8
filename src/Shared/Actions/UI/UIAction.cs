using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.QuestSystem;
using elbeRo.Statemachine;
using UnityEngine;

namespace Caravan.Shared.Actions.UI
{
	/// <summary>
	/// An empty menu path hides this base class; UI actions can run in dialogs, encounters and
	/// quests.
	/// </summary>
	[AddComponentMenu("")]
	public class UIAction : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
	{
	}
}
