/*
 * Base for actions that read an encounter parameter. On state entry it resolves the encounter
 * record and calls the subclass's PerformAction; with everyFrame set, it repeats that call on each
 * state update.
 */
using Caravan.Encounter;
using elbeRo.Statemachine;
using UnityEngine;

namespace Caravan.Shared.Actions.Encounter
{
    [AddComponentMenu("")]
    public abstract class AbstractEncounterParameterAction : EncounterAction
    {
		[SerializeField, HideInInspector]
		protected SerializedParameter parameter;

        [SerializeField]
        private bool everyFrame = false;

        /// <summary>
        /// Cached on entry for the per-frame updates. It is assigned only when the serialized
        /// parameter is set, so otherwise updates reuse a record from an earlier entry or do
        /// nothing.
        /// </summary>
        private EncounterRecord encounterRecord;

        protected abstract void PerformAction(EncounterRecord encounterRecord);

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            if (parameter)
            {
                encounterRecord = GetEncounterRecord();

                if (encounterRecord != null)
                {
                    PerformAction(encounterRecord);
                }
            }
        }

        public override void OnStateUpdated()
        {
            base.OnStateUpdated();

            if (everyFrame && encounterRecord != null)
            {
                PerformAction(encounterRecord);
            }
        }
    }
}
