/*
 * Encounter action that writes the configured bool into the encounter record under the inherited
 * parameter's hash when its state is entered.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set Bool")]
	public class SetBool : AbstractEncounterParameterAction
	{
		[HideInInspector]
		[SerializeField]
		private BoolParameter value;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			encounterRecord.SetBool(parameter.hash, value);
		}
	}
}
