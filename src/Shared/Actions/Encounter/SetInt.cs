/*
 * Encounter action that writes the configured int into the encounter record under the inherited
 * parameter's hash when its state is entered.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set Int")]
	public class SetInt : AbstractEncounterParameterAction
	{
		[HideInInspector]
		[SerializeField]
		private IntParameter value;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			encounterRecord.SetInt(parameter.hash, value);
		}
	}
}
