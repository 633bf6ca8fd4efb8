/*
 * Encounter action that finds the first agent in the current encounter whose record uses the
 * chosen agent settings and destroys its object. If the agent is not unique and is not in the
 * caravan, its record is also dropped from the player. The result reports whether a match was
 * found.
 */
using Caravan.Agent;
using Caravan.Encounter;

using elbeRo.Statemachine;

using Parameter = elbeRo.Statemachine.ParameterAttribute;

using UnityEngine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Remove Agent")]
	public class RemoveAgentFromEncounter : EncounterAction
	{
		[@Parameter(ClassType=typeof(AgentSettings))]
		[SerializeField]
		private ObjectParameter agent;
		[SerializeField]
		[@Parameter(AllowedType=Parameter.Type.ParameterReference)]
		private BoolParameter result;
		public override void OnStateEnter()
		{
			base.OnStateEnter();
			// Reset first, so a missing record, a missing encounter or no match all leave false.
			result.Value = false;
			var record = GetEncounterRecord();
			if(record)
			{
				var encounter = record.Encounter;
				if(encounter)
				{
					// Passing true includes inactive agents in the search.
					var agents = encounter.GetComponentsInChildren<AbstractAgent>(true);
					for(int i = 0, count = agents.Length; i < count; ++i)
					{
						var abstractAgent = agents[i];
						var agentRecord = abstractAgent.Record;
						if(agentRecord.Settings == agent.Value as AgentSettings)
						{
							// Clear the link only when the record still points to this agent
							// instance.
							if(agentRecord.Agent == abstractAgent)
							{
								agentRecord.Agent = null;
							}

							Destroy(abstractAgent.cachedGameObject);

							// The record is dropped only for non-unique settings outside the
							// caravan with no agent still linked.
							if(!agentRecord.Settings.Unique && !agentRecord.IsInCaravan && agentRecord.Agent == null)
							{
								LocalPlayer.Instance.Record.RemoveAgent(agentRecord);
							}

							result.Value = true;
							break;
						}
					}
				}
			}
		}
	}
}
