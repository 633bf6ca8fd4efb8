/*
 * Removes one agent, chosen by its AgentSettings, from the caravan it belongs to. The Agent
 * property resolves the settings to a record, and OnStateEnter then takes one of three paths. A
 * non-hero agent is removed alone. A hero with removeCompleteSubCaravan set takes its whole
 * sub-caravan with it. Any other hero's sub-caravan is dissolved, and its auxiliaries and animals
 * are moved into other sub-caravans that have free slots.
 */
using System.Collections.Generic;
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.ItemSystem;
using Caravan.Location;
using elbeRo.Serialization;
using UnityEngine;
using elbeRo.Statemachine;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;
using elbeRo;
using System.Linq;


namespace Caravan.Shared.Actions.Caravan
{
    [AddComponentMenu("Caravan/Remove Agent")]
    public class RemoveAgentFromCaravan : CaravanAction
    {
        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.All, ClassType = typeof(AgentSettings))]
        private ObjectParameter agent;

        [SerializeField]
        private bool removeCompleteSubCaravan;

        /// <summary>
        /// Unique settings are created or loaded through AgentUtility, while non-unique settings
        /// match the first agent in the local caravan with the same settings; empty settings give
        /// null.
        /// </summary>
        public AgentRecord Agent
        {
            get
            {
                var settings = agent.Value as AgentSettings;

                if (settings)
                {
                    if (settings.Unique)
                    {
                        return AgentUtility.CreateOrLoadAgentRecord(settings);
                    }
                    else
                    {
                        return LocalPlayer.Instance.Record.CaravanRecord.FindFirstAgent(rec => rec.Settings == settings);
                    }
                }

                return null;
            }
        }

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            var myAgent = Agent;

            if (!myAgent)
            {
                Debug.LogWarning("Statemachine: RemoveAgentFromCaravan.OnStateEnter: Agent is not specified.");
                return;
            }

            var caravanRecord = myAgent.CaravanRecord;
            var subCaravan = myAgent.GetSubCaravan();

            // Nothing happens when the agent belongs to no caravan or no sub-caravan.
            if (!caravanRecord || !subCaravan)
            {
                return;
            }

            if (removeCompleteSubCaravan && (myAgent is HeroRecord))
            {
                caravanRecord.RemoveSubCaravan(subCaravan, true);
            }
            else if (!(myAgent is HeroRecord))
            {
                subCaravan.RemoveAgent(myAgent, true);
            }
            else
            {
                var auxiliaries = new List<AgentRecord>();
                // The auxiliaries are taken out before the sub-caravan is removed, so they are not
                // removed along with it and can be added back afterwards.
                subCaravan.GetAgents(ref auxiliaries, AgentBehaviourType.Auxiliary | AgentBehaviourType.Animal, false, true);

                foreach (var aux in auxiliaries)
                {
                    subCaravan.RemoveAgent(aux, true);
                }

                caravanRecord.RemoveSubCaravan(subCaravan, true);

                foreach (var aux in auxiliaries)
                {
                    var freeSubCaravan = LocalPlayer.Instance.Record.CaravanRecord.FindFirstSubCaravanWithFreeSlots();
                    if (freeSubCaravan)
                    {
                        freeSubCaravan.AddAgent(aux);
                    }
                    else
                    {
                        // Once no sub-caravan has a free slot the loop stops, and the remaining
                        // auxiliaries stay outside every sub-caravan.
                        break;
                    }
                }
            }
        }
    }
}
