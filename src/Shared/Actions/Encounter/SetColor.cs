/*
 * Encounter action that writes the configured color into the encounter record under the inherited
 * parameter's hash when its state is entered.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set Color")]
	public class SetColor : AbstractEncounterParameterAction
	{
		[SerializeField]
		[HideInInspector]
		private ColorParameter value;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			encounterRecord.SetColor(parameter.hash, value);
		}
	}
}
