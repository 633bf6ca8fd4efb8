/*
 * Sets the local caravan's random-encounter interval modifier to the configured value, 1.0 by
 * default, each time the state is entered. The assignment replaces the earlier modifier rather
 * than scaling it.
 */
using UnityEngine;
using elbeRo.Statemachine;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.QuestSystem;
using Caravan.UI;
using Caravan.UI.Dialogs;

namespace Caravan.Shared.Actions.Caravan
{
	[AddComponentMenu("Caravan/Modify RandomEncounter Interval")]
	public class ModifyRandomEncounterInterval : CaravanAction 
	{
		[SerializeField]
		private FloatParameter value = 1.0f;
				
		public override void OnStateEnter()
		{
			base.OnStateEnter();

			var caravanRecord = LocalPlayer.Instance.Record.CaravanRecord;
            caravanRecord.RandomEncounterIntervalModifier = value.Value;
		}
	}
}
