/*
 * Empty base for time actions; it implements the dialog, encounter and quest action interfaces and
 * adds no members.
 */
namespace Caravan.Shared.Actions.Time
{
    using global::Caravan.DialogSystem;
    using global::Caravan.Encounter;
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("")]
    public class TimeAction : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
    {
    }
}
