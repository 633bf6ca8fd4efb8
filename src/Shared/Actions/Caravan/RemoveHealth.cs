/*
 * Removes a configured amount of health from agents in every sub-caravan of the local caravan when
 * the state is entered. Each sub-caravan receives the same amount, death-animation flag, message
 * flag, target agent types and cause of death.
 */
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.Location;
using UnityEngine;
using elbeRo.Statemachine;
using Caravan.ItemSystem;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;
using Caravan.UI;

namespace Caravan.Shared.Actions.Caravan
{
    [AddComponentMenu("Caravan/Remove Health")]
    public class RemoveHealth : CaravanAction
    {
        [SerializeField]
        private IntParameter healthAmount;

        [SerializeField]
        private CauseOfDeath causeOfDeath;

        [Tooltip("Should the amount of added health be shown above the agents?"), SerializeField]
        private BoolParameter showMessage = false;

        [SerializeField]
        private BoolParameter playDeathAnimation = true;

        /// <summary>
        /// Defaults to All, so every agent type is affected unless the mask is narrowed.
        /// </summary>
        [SerializeField]
        private AgentBehaviourType targetAgents = AgentBehaviourType.All;

        public override void OnStateEnter()
        {
            base.OnStateEnter();
            CaravanRecord record = LocalPlayer.Instance.Record.CaravanRecord;
            record.ForEachSubCaravan(subCaravan =>
                {
                    subCaravan.RemoveHealth(healthAmount, playDeathAnimation, showMessage, targetAgents, causeOfDeath);
                });
        }
    }
}
