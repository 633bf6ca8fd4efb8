/*
 * Obsolete action that opens the dialog box with the configured DialogController on state entry
 * and passes null for every other argument. It is hidden from the component menu, but its obsolete
 * mark is not an error, so references compile with a warning.
 */
using UnityEngine;
using Caravan.UI.Dialogs;
using Caravan.QuestSystem;
using Caravan.Encounter;
using Caravan.DialogSystem;
using elbeRo.Statemachine;

namespace Caravan.Shared.Actions
{
    [AddComponentMenu(""), System.Obsolete("ShowDialog is obsolete, use the UI/OpenDialogBox action instead.")]
    public class ShowDialog : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
    {
        [SerializeField]
        private DialogController dialog;

        public override void OnStateEnter()
        {
            base.OnStateEnter();
            UIDialogBox.Instance.Show(null, null, dialog, null, null, null);
        }
    }
}
