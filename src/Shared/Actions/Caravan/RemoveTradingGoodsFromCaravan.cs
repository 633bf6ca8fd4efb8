/*
 * Removes trading goods that match a type flag mask from the local caravan's inventory, one call
 * per unit. It reports through a bool parameter reference whether every call succeeded.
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
    [AddComponentMenu("Caravan/Remove Trading Goods")]
    public class RemoveTradingGoodsFromCaravan : CaravanAction
    {
        [EnumFlagMask]
        [SerializeField]
        private TradingGoodType tradingGoodType;

        [SerializeField]
        private IntParameter amount;

        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference), SerializeField]
        private BoolParameter result;

        [SerializeField]
        private BoolParameter random = true;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            bool allItemsRemoved = true;
            // An amount of zero or less runs no removals and reports true; because &= does not
            // short-circuit, a failed second call of three still lets the third run.
            for (int i = 0; i < amount.Value; ++i)
            {
                allItemsRemoved &= LocalPlayer.Instance.Record.CaravanRecord.Inventory.RemoveTradingGood(tradingGoodType, random, true);
            }

            result.Value = allItemsRemoved;
        }
    }
}
