/*
 * Encounter action that writes the configured float into the encounter record under the inherited
 * parameter's hash when its state is entered.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set Float")]
	public class SetFloat : AbstractEncounterParameterAction
	{
		[HideInInspector]
		[SerializeField]
		private FloatParameter value;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			encounterRecord.SetFloat(parameter.hash, value);
		}
	}
}
