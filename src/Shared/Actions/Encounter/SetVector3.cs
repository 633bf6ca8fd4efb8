/*
 * Encounter action that writes the configured Vector3 into the encounter record under the
 * inherited parameter's hash when its state is entered.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set Vector3")]
	public class SetVector3 : AbstractEncounterParameterAction
	{
		[SerializeField]
		[HideInInspector]
		private Vector3Parameter value;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			encounterRecord.SetVector3(parameter.hash, value);
		}
	}
}
