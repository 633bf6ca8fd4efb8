/*
 * Encounter action that reads the int stored under the inherited parameter's hash from the
 * encounter record and writes it into a referenced int parameter.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Get Int")]
	public class GetInt : AbstractEncounterParameterAction
	{
		[SerializeField]
		[Parameter(AllowedType=global::elbeRo.Statemachine.ParameterAttribute.Type.ParameterReference)]
		private IntParameter result;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			result.Value = encounterRecord.GetInt(parameter.hash);
		}
	}
}
