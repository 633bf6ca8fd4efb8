/*
 * Encounter action that reads the quaternion stored under the inherited parameter's hash from the
 * encounter record and writes it into a referenced quaternion parameter.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Get Quaternion")]
	public class GetQuaternion : AbstractEncounterParameterAction
	{
		[SerializeField]
		[Parameter(AllowedType=global::elbeRo.Statemachine.ParameterAttribute.Type.ParameterReference)]
		private QuaternionParameter result;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			result.Value = encounterRecord.GetQuaternion(parameter.hash);
		}
	}
}
