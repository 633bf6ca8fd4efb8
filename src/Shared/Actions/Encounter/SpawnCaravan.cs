/*
 * Encounter action that places a caravan at a spawnpoint of the current encounter. It either
 * reuses the controller of an existing caravan record or creates a new caravan for the local
 * player from a caravan asset. The controller first enters the encounter record and is then
 * spawned. Only a newly created caravan's record is returned, and any failed check ends the action
 * silently.
 */
using Caravan.Agent;
using Caravan.Encounter;

using elbeRo.Statemachine;

using UnityEngine;

using Parameter = elbeRo.Statemachine.ParameterAttribute;
using ObjectParameter = elbeRo.Statemachine.ObjectParameter;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Spawn Caravan")]
	public class SpawnCaravan : EncounterAction
	{
		/// <summary>
		/// True takes the caravan from caravanRecord, false creates one from the caravan asset.
		/// </summary>
		[SerializeField]
		[HideInInspector]
		private bool useRecord;

		[HideInInspector]
		[SerializeField]
		[@Parameter(ClassType=typeof(CaravanAsset))]
		private ObjectParameter caravan;

		[SerializeField]
		[HideInInspector]
		[@Parameter(AllowedType=Parameter.Type.ParameterReference)]
		private elbeRo.Statemachine.InstanceParameter caravanRecord;

		[SerializeField]
		[HideInInspector]
		private string spawnpointGuid;

		[SerializeField]
		private bool onTrack;

		[HideInInspector]
		[SerializeField]
		[@Parameter(AllowedType=Parameter.Type.ParameterReference)]
		private InstanceParameter recordResult;

		[SerializeField]
		[EnumFlagMask]
		private AgentFlag flag = AgentFlag.Gravity | AgentFlag.Steering;

		public override void OnStateEnter()
		{
			base.OnStateEnter();
			if(string.IsNullOrEmpty(spawnpointGuid) == false)
			{
				if(useRecord ? caravanRecord.Value is CaravanRecord : caravan.Value is CaravanAsset)
				{
					var encounterRecord = GetEncounterRecord();
					Spawnpoint spawnpoint;
					if(encounterRecord != null && encounterRecord.Encounter && encounterRecord.Encounter.TryGetSpawnpoint(spawnpointGuid, out spawnpoint))
					{
						var controller = useRecord ? (caravanRecord.Value as CaravanRecord).Controller : CaravanManager.CreateCaravanForPlayer(LocalPlayer.Instance, caravan.Value as CaravanAsset);
						controller.EnterEncounter(encounterRecord);
						controller.SpawnCaravan(spawnpoint.transform.position, spawnpoint.Flip, onTrack, flag);
						// recordResult stays unchanged when an existing record was reused.
						if(!useRecord)
						{
							recordResult.Value = controller.Record;
						}
					}
				}
			}
		}
	}
}
