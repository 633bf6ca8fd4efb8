/*
 * Copies the local caravan's world position into a Vector3 parameter reference on state entry.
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
    [AddComponentMenu("Caravan/Get World Position")]
    public class GetWorldPosition : CaravanAction
    {
        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private Vector3Parameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();
            Vector2 worldPosition;
            // When GetWorldPosition reports failure, the result keeps its previous value.
            if (LocalPlayer.Instance.Record.CaravanRecord.GetWorldPosition(out worldPosition))
            {
                result.Value = worldPosition;
            }
        }
    }
}
