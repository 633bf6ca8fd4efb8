/*
 * Removes each listed item asset from the local caravan's inventory and reports through a bool
 * parameter reference whether every removal succeeded.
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
    [AddComponentMenu("Caravan/Remove Items")]
    public class RemoveItemsFromCaravan : CaravanAction
    {
        [SerializeField]
        private Item[] items;
        
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference), SerializeField]
        private BoolParameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            bool allItemsRemoved = true;
            for (int i = 0; i < items.Length; ++i)
            {
                // The non-short-circuit &= still runs each removal after a failure, so later items
                // are removed even when an earlier one was missing; an empty list reports true.
                allItemsRemoved &= LocalPlayer.Instance.Record.CaravanRecord.Inventory.RemoveItemOfAssetType(items[i], true);
            }

            result.Value = allItemsRemoved;
        }
    }
}
