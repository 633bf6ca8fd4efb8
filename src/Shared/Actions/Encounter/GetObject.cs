/*
 * Encounter action that reads the object stored under the inherited parameter's hash from the
 * encounter record and writes it into a referenced object parameter.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Get Object")]
	public class GetObject : AbstractEncounterParameterAction
	{
		[Parameter(AllowedType=global::elbeRo.Statemachine.ParameterAttribute.Type.ParameterReference)]
		[SerializeField]
		private ObjectParameter result;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			result.Value = encounterRecord.GetObject(parameter.hash);
		}
	}
}
