/*
 * Enables or disables one interactable point of the targeted encounter, looking up that point's
 * record by the configured settings.
 */
using UnityEngine;
using Caravan.Encounter;
using Caravan.DialogSystem;
using Caravan.Location;
using elbeRo;
using elbeRo.Serialization;
using elbeRo.Statemachine;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;

namespace Caravan.Shared.Actions.Encounter
{
    [AddComponentMenu("Encounter/IPOI set active")]
    public class IPOISetActive : EncounterAction
    {
        /// <summary>
        /// Not read here; the encounter comes from GetEncounterRecord and the inherited encounter
        /// parameter.
        /// </summary>
        [SerializeField, HideInInspector, System.Obsolete("Do not use! Use base.encounter instead")]
        private EncounterSettings encounterSettings;

        [SerializeField, HideInInspector, VerifyNotNull]
        private InteractablePointSettings ipoiSettings;

        [SerializeField, HideInInspector]
        private BoolParameter setEnabled;

		public override void OnStateEnter()
		{
			base.OnStateEnter();

            var encounterRecord = GetEncounterRecord();

            if (encounterRecord)
            {
                var ipoiRecord = encounterRecord.GetInteractablePointRecord(ipoiSettings);

                // Nothing changes when the encounter has no record for these interactable point
                // settings.
                if (ipoiRecord)
                {
                    ipoiRecord.IsEnabled = setEnabled.Value;
                }
            }
		}
	}
}
