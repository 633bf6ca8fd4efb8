/*
 * Encounter action that writes the configured object into the encounter record under the inherited
 * parameter's hash when its state is entered.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set Object")]
	public class SetObject : AbstractEncounterParameterAction
	{
		[SerializeField]
		[HideInInspector]
		private ObjectParameter value;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			encounterRecord.SetObject(parameter.hash, value);
		}
	}
}
