/*
 * Encounter action that copies the float stored in the encounter record under the inherited
 * parameter's hash into a float parameter chosen by reference.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Get Float")]
	public class GetFloat : AbstractEncounterParameterAction
	{
		[Parameter(AllowedType=global::elbeRo.Statemachine.ParameterAttribute.Type.ParameterReference)]
		[SerializeField]
		private FloatParameter result;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			result.Value = encounterRecord.GetFloat(parameter.hash);
		}
	}
}
