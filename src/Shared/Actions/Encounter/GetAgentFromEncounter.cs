/*
 * Searches the targeted encounter's scene object for the first agent whose record uses the given
 * AgentSettings, and stores that agent's GameObject in a parameter reference.
 */
using UnityEngine;
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.Location;
using elbeRo.Serialization;
using elbeRo.Statemachine;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;

namespace Caravan.Shared.Actions.Encounter
{
    [AddComponentMenu("Encounter/Get Agent")]
    public class GetAgentFromEncounter : EncounterAction
    {
        [SerializeField, Parameter(ClassType = typeof(AgentSettings))]
        private ObjectParameter agent;

        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private GameObjectParameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            // Cleared first, so a failed lookup leaves null rather than a result from an earlier
            // entry.
            result.Value = null;
            var encounterRecord = GetEncounterRecord();
            if (encounterRecord)
            {
                var encounter = encounterRecord.Encounter;
                if (encounter)
                {
                    // Passing true includes inactive children, so agents on disabled objects are
                    // searched too; the loop stops at the first match in hierarchy order.
                    var agents = encounter.GetComponentsInChildren<AbstractAgent>(true);
                    for (int i = 0, count = agents.Length; i < count; ++i)
                    {
                        var abstractAgent = agents[i];
                        var record = abstractAgent.Record;
                        if (record.Settings == agent.Value as AgentSettings)
                        {
                            result.Value = abstractAgent.gameObject;
                            break;
                        }
                    }
                }
            }
        }
    }
}
