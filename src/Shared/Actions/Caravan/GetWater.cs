/*
 * Reads the local caravan's water state into an integer parameter reference: the number of
 * waterskins, the water currently held, or the free space left. GetWaterskinData runs once before
 * the switch and supplies the current water and the capacity. The waterskin count comes from the
 * inventory instead.
 */
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.Location;
using UnityEngine;
using elbeRo.Statemachine;
using Caravan.ItemSystem;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;

namespace Caravan.Shared.Actions.Caravan
{
    [AddComponentMenu("Caravan/Get Water")]
    public class GetWater : CaravanAction
    {
        public enum WaterType
        {
            NumWaterSkins,
            WaterAmount,
            Empty,
        }

        [SerializeField]
        private WaterType type;

        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private IntParameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();
            CaravanRecord caravanRecord = LocalPlayer.Instance.Record.CaravanRecord;
            int currentWater;
            int capacity;
            // Both out values are filled here, so the WaterAmount and Empty cases share this one
            // call.
            caravanRecord.GetWaterskinData(out currentWater, out capacity);

            switch (type)
            {
                case WaterType.NumWaterSkins:
                    result.Value = caravanRecord.Inventory.GetNumberOfWaterskins();
                    break;
                case WaterType.WaterAmount:
                    result.Value = currentWater;
                    break;
                case WaterType.Empty:
                    // Result is the capacity minus the current water. For example, 10 and 4 give 6.
                    result.Value = capacity - currentWater;
                    break;
                // Any other enum value leaves the result parameter unchanged.
                default:
                    break;
            }
        }
    }
}
