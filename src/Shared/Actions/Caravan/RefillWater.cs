/*
 * Refills the local caravan's water when the state is entered: the caravan record first refills
 * the general water supply and then the waterskins.
 */
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.ItemSystem;
using Caravan.Location;
using UnityEngine;
using elbeRo.Statemachine;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;

namespace Caravan.Shared.Actions.Caravan
{
    [AddComponentMenu("Caravan/Refill Water")]
    public class RefillWater : CaravanAction
    {
        public override void OnStateEnter()
        {
            base.OnStateEnter();
            var caravanRecord = LocalPlayer.Instance.Record.CaravanRecord;
            caravanRecord.RefillWaterSupply();
            caravanRecord.RefillWaterskins();
        }
    }
}
