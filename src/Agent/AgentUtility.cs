using elbeRo.Statemachine;
using UnityEngine;

namespace Caravan.Agent
{
	public static class AgentUtility
	{
		/// <summary>
		/// A unique agent's record is kept by the local player and found again; other settings give
		/// a new record each time, which the player keeps too.
		/// </summary>
		public static AgentRecord CreateOrLoadAgentRecord(AgentSettings settings)
		{
			PlayerRecord player = LocalPlayer.Instance.Record;
			AgentRecord record = settings.Unique ? player.FindAgent(settings) : null;
			if (record == null)
			{
				record = settings.BehaviourType == AgentBehaviourType.Hero ? new HeroRecord(settings) : new AgentRecord(settings);
				player.AddAgent(record);
			}
			return record;
		}

		/// <summary>
		/// The dialog speaker is the agent of the given settings: a unique one's record, else the
		/// first agent with those settings in the local player's caravan. Null when agent is not
		/// AgentSettings or no such agent is found.
		/// </summary>
		public static AgentRecord SelectTarget(AgentTarget target, IStatemachine statemachine, UnityEngine.Object agent)
		{
			var settings = agent as AgentSettings;
			if (!settings)
			{
				return null;
			}
			if (settings.Unique)
			{
				return CreateOrLoadAgentRecord(settings);
			}
			CaravanRecord caravan = LocalPlayer.Instance.Record.CaravanRecord;
			return caravan ? caravan.FindFirstAgent(record => record.Settings == settings) : null;
		}

		/// <summary>
		/// Creates the agent's GameObject under parent at position and links agent and record. The
		/// stand-in engine has no rotation, scale or physics, so rotation, flip, scale, onTrack and
		/// flags change nothing here.
		/// </summary>
		public static AbstractAgent SpawnAgent(AgentRecord record, Transform parent, bool flip, Vector3 position, Quaternion rotation, float scale, bool onTrack, AgentFlag flags)
		{
			var gameObject = new GameObject(record.Settings.name);
			gameObject.transform.parent = parent;
			gameObject.transform.position = position;
			var agent = gameObject.AddComponent<AbstractAgent>();
			agent.Record = record;
			record.Agent = agent;
			return agent;
		}
	}
}
