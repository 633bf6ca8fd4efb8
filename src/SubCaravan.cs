using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Caravan.Agent;
using elbeRo.Serialization;
using UnityEngine;

namespace Caravan
{
	/// <summary>
	/// A hero and the auxiliaries and animals that follow them. The hero's rank unlocks the slots
	/// for followers (GameSettings' progression).
	/// </summary>
	[Serializable]
	[DataContract]
	public class SubCaravan : SerializedUnique
	{
		[SerializeField, DataMember] HeroRecord hero;
		[SerializeField, DataMember] List<AgentRecord> agents = new List<AgentRecord>();

		CaravanRecord caravan;

		internal SubCaravan(CaravanRecord caravan, HeroRecord hero)
		{
			this.caravan = caravan;
			this.hero = hero;
			hero.Join(caravan, this);
		}

		internal bool HasFreeSlots
		{
			get { return hero != null && agents.Count < GameSettings.GetUnlockedAuxSlotCount(hero.Rank); }
		}

		/// <summary>
		/// Adds the agent when a slot is free.
		/// </summary>
		public bool AddAgent(AgentRecord agent)
		{
			if (!HasFreeSlots)
			{
				return false;
			}
			agents.Add(agent);
			agent.Join(caravan, this);
			return true;
		}

		/// <summary>
		/// Takes the agent out of this sub-caravan, and with leaveCaravan out of the caravan too.
		/// </summary>
		public void RemoveAgent(AgentRecord agent, bool leaveCaravan)
		{
			if (agent == hero)
			{
				hero = null;
			}
			else if (!agents.Remove(agent))
			{
				return;
			}
			agent.Join(leaveCaravan ? null : caravan, null);
		}

		/// <summary>
		/// Appends the hero and followers of the given types; the avatar and quest agents only when
		/// asked.
		/// </summary>
		public void GetAgents(ref List<AgentRecord> list, AgentBehaviourType types, bool includeAvatar, bool includeQuestAgents)
		{
			foreach (AgentRecord agent in All)
			{
				if (agent.Is(types, includeAvatar, includeQuestAgents))
				{
					list.Add(agent);
				}
			}
		}

		internal IEnumerable<AgentRecord> All
		{
			get
			{
				var all = new List<AgentRecord>();
				if (hero != null)
				{
					all.Add(hero);
				}
				all.AddRange(agents);
				return all;
			}
		}

		internal HeroRecord Hero
		{
			get { return hero; }
		}

		/// <summary>
		/// Each agent of the target types loses the amount; one brought to 0 dies of the cause.
		/// Nothing is drawn here, so showMessage has nothing to show.
		/// </summary>
		public void RemoveHealth(int amount, bool playDeathAnimation, bool showMessage, AgentBehaviourType targets, CauseOfDeath cause)
		{
			foreach (AgentRecord agent in All)
			{
				if (agent.Is(targets, true, true))
				{
					agent.RemoveHealth(amount, playDeathAnimation, cause);
				}
			}
		}
	}
}
