/*
 * Encounter action that writes the configured Vector2 into the encounter record under the
 * inherited parameter's hash when its state is entered.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set Vector2")]
	public class SetVector2 : AbstractEncounterParameterAction
	{
		[SerializeField]
		[HideInInspector]
		private Vector2Parameter value;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			encounterRecord.SetVector2(parameter.hash, value);
		}
	}
}
