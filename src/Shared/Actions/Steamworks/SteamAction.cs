namespace Caravan.Shared.Actions.Steamworks
{
    using Caravan.DialogSystem;
    using Caravan.Encounter;
    using Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    /// <summary>
    /// Hidden base class for platform actions used in dialog, encounter and quest state machines.
    /// </summary>
    [AddComponentMenu("")]
    public class SteamAction : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
    {
    }
}
