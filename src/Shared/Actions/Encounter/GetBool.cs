/*
 * Reads a bool from the encounter record, by the serialized parameter's hash, into a bool
 * parameter reference; the base class decides when this runs.
 */
using Caravan.Encounter;
using elbeRo.Statemachine;
using UnityEngine;

namespace Caravan.Shared.Actions.Encounter
{
    [AddComponentMenu("Encounter/Parameter/Get Bool")]
    public class GetBool : AbstractEncounterParameterAction
    {
        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private BoolParameter result;

        protected override void PerformAction(EncounterRecord encounterRecord)
        {
            result.Value = encounterRecord.GetBool(parameter.hash);
        }
    }
}
