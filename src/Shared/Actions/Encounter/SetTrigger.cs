/*
 * Encounter action that fires the trigger identified by the inherited parameter's hash on the
 * running encounter's controller. It does nothing when the record has no runtime.
 */
using UnityEngine;

using Caravan.Encounter;

using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Parameter/Set Trigger")]
	public class SetTrigger : AbstractEncounterParameterAction
	{
		protected override void PerformAction(EncounterRecord encounterRecord)
		{
			var encounterRuntime = encounterRecord.GetEncounterRuntime();
			if(encounterRuntime != null)
			{
				encounterRuntime.Controller.SetTrigger(parameter.hash);
			}
		}
	}
}
