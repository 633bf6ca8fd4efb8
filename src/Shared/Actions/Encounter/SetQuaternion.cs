/*
 * Encounter action that writes the configured quaternion into the encounter record under the
 * inherited parameter's hash when its state is entered.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set Quaternion")]
	public class SetQuaternion : AbstractEncounterParameterAction
	{
		[SerializeField]
		[HideInInspector]
		private QuaternionParameter value;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			encounterRecord.SetQuaternion(parameter.hash, value);
		}
	}
}
