/*
 * Encounter action that spawns an agent from the chosen agent settings at a spawnpoint of the
 * current encounter and binds its record to that encounter record. It returns the spawned game
 * object and the record through two referenced parameters. Each failed check logs its own error
 * and leaves both results unchanged.
 */
using Caravan.Agent;
using Caravan.Encounter;

using elbeRo.Serialization;
using elbeRo.Statemachine;

using Parameter = elbeRo.Statemachine.ParameterAttribute;

using UnityEngine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Spawn Agent")]
	public class SpawnAgent : EncounterAction
	{
		[SerializeField]
		[@Parameter(ClassType=typeof(AgentSettings))]
		private ObjectParameter agent;

		/// <summary>
		/// Identifies the spawnpoint within the current encounter; an empty value aborts the action
		/// with an error.
		/// </summary>
		[SerializeField]
		[HideInInspector]
		private string spawnpointGuid;

		[SerializeField]
		[EnumFlagMask]
		private AgentFlag flag;

		[SerializeField]
		private bool onTrack;

		[SerializeField]
		[@Parameter(AllowedType=Parameter.Type.ParameterReference)]
		private GameObjectParameter result;

		[SerializeField]
		[@Parameter(AllowedType=Parameter.Type.ParameterReference)]
		private InstanceParameter recordResult;

		public override void OnStateEnter()
		{
			base.OnStateEnter();
			if(string.IsNullOrEmpty(spawnpointGuid) == false && agent.Value is AgentSettings)
			{
				var encounterRecord = GetEncounterRecord();
				if(encounterRecord != null && encounterRecord.Encounter)
				{
					Spawnpoint spawnpoint;
					if(encounterRecord.Encounter.TryGetSpawnpoint(spawnpointGuid, out spawnpoint))
					{
						// Gets a record for these settings, creating one or loading an existing
						// one, before anything is placed.
						var record = AgentUtility.CreateOrLoadAgentRecord(agent.Value as AgentSettings);
						// Places the agent at the spawnpoint's position with its flip and scale
						// and an identity rotation, using the configured track and flag settings.
						var spawnedAgent = AgentUtility.SpawnAgent(record, spawnpoint.transform, spawnpoint.Flip, spawnpoint.transform.position, Quaternion.identity, spawnpoint.Scale, onTrack, flag);
						if(spawnedAgent)
						{
							// Links the agent to this encounter before the results are written, so
							// the stored record already belongs to the encounter.
							spawnedAgent.Record.CurrentEncounterRecord = encounterRecord;
							result.Value = spawnedAgent.gameObject;
							recordResult.Value = record;
						}
						else
						{
							Debug.LogError("Agent was not spawned.");
						}
					}
					else
					{
						Debug.LogError("Spawnpoint not found.");
					}
				}
				else
				{
					Debug.LogError("Encounter record not found.");
				}
			}
			else
			{
				Debug.LogError("Spawn point not set.");
			}
		}
	}
}
