/*
 * Encounter action that writes the configured instance value into the encounter record under the
 * inherited parameter's hash when its state is entered.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set Instance")]
	public class SetInstance : AbstractEncounterParameterAction
	{
		[SerializeField]
		[HideInInspector]
		private InstanceParameter value;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			encounterRecord.SetInstance(parameter.hash, value.Value);
		}
	}
}
