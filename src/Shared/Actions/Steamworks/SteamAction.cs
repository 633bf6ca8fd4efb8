/*
 * Empty base for Steam actions; it implements the dialog, encounter and quest action interfaces
 * and adds no members.
 */
namespace Caravan.Shared.Actions.Steamworks
{
    using global::Caravan.DialogSystem;
    using global::Caravan.Encounter;
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("")]
    public class SteamAction : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
    {
    }
}
