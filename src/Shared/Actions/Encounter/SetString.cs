/*
 * Encounter action that writes the configured string into the encounter record under the inherited
 * parameter's hash when its state is entered.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set String")]
	public class SetString : AbstractEncounterParameterAction
	{
		[SerializeField]
		[HideInInspector]
		private StringParameter value;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			encounterRecord.SetString(parameter.hash, value);
		}
	}
}
