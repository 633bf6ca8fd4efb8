/*
 * Encounter action that reads the Vector3 stored under the inherited parameter's hash from the
 * encounter record and writes it into a referenced Vector3 parameter.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Get Vector3")]
	public class GetVector3 : AbstractEncounterParameterAction
	{
		[SerializeField]
		[Parameter(AllowedType=global::elbeRo.Statemachine.ParameterAttribute.Type.ParameterReference)]
		private Vector3Parameter result;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			result.Value = encounterRecord.GetVector3(parameter.hash);
		}
	}
}
