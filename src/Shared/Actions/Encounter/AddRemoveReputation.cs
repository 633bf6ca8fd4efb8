/*
 * Changes the targeted encounter's reputation by a signed amount when the state is entered.
 */
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.Location;
using UnityEngine;
using elbeRo.Statemachine;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;
using Caravan.Shared.Actions;

namespace Caravan.Shared.Actions.Encounter
{
    [AddComponentMenu("Encounter/Add or Remove Reputation")]
    public class AddRemoveReputation : EncounterAction
    {
        [SerializeField]
        private IntParameter amount = 0;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            // Only marker encounters carry reputation here; the cast yields null for other
            // encounter record types, and those are skipped.
            MarkerRecord markerRecord = GetEncounterRecord() as MarkerRecord;
            if (markerRecord != null)
            {
                markerRecord.AddOrRemoveReputation(amount.Value);
            }
        }
    }
}
