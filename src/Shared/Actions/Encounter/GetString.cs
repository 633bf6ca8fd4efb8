/*
 * Encounter action that reads the string stored under the inherited parameter's hash from the
 * encounter record and writes it into a referenced string parameter.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Get String")]
	public class GetString : AbstractEncounterParameterAction
	{
		[SerializeField]
		[Parameter(AllowedType=global::elbeRo.Statemachine.ParameterAttribute.Type.ParameterReference)]
		private StringParameter result;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			result.Value = encounterRecord.GetString(parameter.hash);
		}
	}
}
