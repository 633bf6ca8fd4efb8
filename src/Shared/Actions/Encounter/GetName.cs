/*
 * Writes the targeted encounter's localized name into a string parameter reference when the state
 * is entered.
 */
using UnityEngine;
using Caravan.Encounter;
using Caravan.DialogSystem;
using Caravan.Location;
using elbeRo.Serialization;
using elbeRo.Statemachine;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;

namespace Caravan.Shared.Actions.Encounter
{
    [AddComponentMenu("Encounter/Get Name")]
    public class GetName : EncounterAction 
    {
		[SerializeField, Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private StringParameter result;

		public override void OnStateEnter()
		{
			base.OnStateEnter();

            var encounterRecord = GetEncounterRecord();
            // Without an encounter record, the result is left unchanged.
            if (encounterRecord) 
            {
                result.Value = encounterRecord.GetLocalizedName();
            }
		}
	}
}
