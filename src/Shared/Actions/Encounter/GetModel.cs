/*
 * Stores the GameObject of the targeted encounter's scene instance in a parameter reference when
 * the state is entered.
 */
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.Location;
using elbeRo.Serialization;
using elbeRo.Statemachine;
using UnityEngine;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;

namespace Caravan.Shared.Actions.Encounter
{
    [AddComponentMenu("Encounter/Get Model")]
    public class GetModel : EncounterAction
    {
        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private GameObjectParameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            var encounterRecord = GetEncounterRecord();
            // Both the record and its spawned encounter must exist; otherwise the result keeps its
            // previous value.
            if (encounterRecord && encounterRecord.Encounter)
            {
                result.Value = encounterRecord.Encounter.cachedGameObject;
            }
        }
    }
}
