using System;
using System.Runtime.Serialization;
using Caravan.Encounter;
using elbeRo.Database;
using elbeRo.Serialization;
using UnityEngine;

namespace Caravan.Agent
{
	/// <summary>
	/// Saved state of one agent. The links to its caravan, sub-caravan, encounter and live agent are
	/// runtime state.
	/// </summary>
	[Serializable]
	[DataContract]
	[KnownType(typeof(HeroRecord))]
	public class AgentRecord : SerializedUnique
	{
		[SerializeField, DataMember] AssetRef<AgentSettings> settings;
		[SerializeField, DataMember] int health;
		[SerializeField, DataMember] CauseOfDeath causeOfDeath;

		CaravanRecord caravanRecord;
		SubCaravan subCaravan;

		public AgentRecord(AgentSettings settings)
		{
			this.settings = settings;
			health = settings.Health;
		}

		[IgnoreDataMember]
		public AgentSettings Settings
		{
			get { return settings; }
		}

		/// <summary>
		/// The live agent in the scene, if one is spawned.
		/// </summary>
		[IgnoreDataMember]
		public AbstractAgent Agent { get; set; }

		[IgnoreDataMember]
		public EncounterRecord CurrentEncounterRecord { get; set; }

		[IgnoreDataMember]
		public bool IsInCaravan
		{
			get { return caravanRecord != null; }
		}

		[IgnoreDataMember]
		public CaravanRecord CaravanRecord
		{
			get { return caravanRecord; }
		}

		public SubCaravan GetSubCaravan()
		{
			return subCaravan;
		}

		internal void Join(CaravanRecord caravan, SubCaravan sub)
		{
			caravanRecord = caravan;
			subCaravan = sub;
		}

		internal bool Is(AgentBehaviourType types, bool includeAvatar, bool includeQuestAgents)
		{
			return (Settings.BehaviourType & types) != 0 && (includeAvatar || !IsAvatar) && (includeQuestAgents || !Settings.QuestAgent);
		}

		/// <summary>
		/// The avatars are the agents that GameSettings lists as such.
		/// </summary>
		internal bool IsAvatar
		{
			get { return Array.IndexOf(GameSettings.Avatars, Settings) >= 0; }
		}

		/// <summary>
		/// Takes health; at 0 the agent dies.
		/// </summary>
		internal void RemoveHealth(int amount, bool playDeathAnimation, CauseOfDeath cause)
		{
			health = Math.Max(0, health - amount);
			if (health == 0)
			{
				Kill(playDeathAnimation, cause);
			}
		}

		/// <summary>
		/// The agent dies and leaves its caravan. Nothing is animated here, so a live agent is removed
		/// at once either way.
		/// </summary>
		public void Kill(bool playDieAnimation, CauseOfDeath cause)
		{
			health = 0;
			causeOfDeath = cause;
			if (subCaravan)
			{
				subCaravan.RemoveAgent(this, true);
			}
			if (Agent)
			{
				UnityEngine.Object.Destroy(Agent.gameObject);
			}
		}

		public string GetLocalizedAgentName()
		{
			return Localizer.Get(Settings.AgentName);
		}
	}

	[Serializable]
	[DataContract]
	public class HeroRecord : AgentRecord
	{
		[SerializeField, DataMember] int rank = 1;

		public HeroRecord(AgentSettings settings) : base(settings)
		{
		}

		[IgnoreDataMember]
		public int Rank
		{
			get { return rank; }
		}
	}
}
