/*
 * Encounter action that reads the instance stored under the inherited parameter's hash from the
 * encounter record and writes it into the result parameter.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Get Instance")]
	public class GetInstance : AbstractEncounterParameterAction
	{
		[SerializeField]
		private InstanceParameter result;
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			result.Value = encounterRecord.GetInstance(parameter.hash);
		}
	}
}
