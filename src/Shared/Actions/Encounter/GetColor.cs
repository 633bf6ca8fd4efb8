/*
 * Reads a color from the encounter record, by the serialized parameter's hash, into a color
 * parameter reference; the base class decides when this runs.
 */
using Caravan.Encounter;
using elbeRo.Statemachine;
using UnityEngine;

namespace Caravan.Shared.Actions.Encounter
{
    [AddComponentMenu("Encounter/Parameter/Get Color")]
    public class GetColor : AbstractEncounterParameterAction
    {
        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private ColorParameter result;

        protected override void PerformAction(EncounterRecord encounterRecord)
        {
            result.Value = encounterRecord.GetColor(parameter.hash);
        }
    }
}
