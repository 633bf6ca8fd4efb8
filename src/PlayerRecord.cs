using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Caravan.Agent;
using Caravan.QuestSystem;
using elbeRo.Serialization;
using UnityEngine;

namespace Caravan
{
	/// <summary>
	/// Saved state of the local player: credits, luck, caravan and the records of its agents.
	/// </summary>
	[Serializable]
	[DataContract]
	public class PlayerRecord : SerializedUnique
	{
		[SerializeField, DataMember] int credits;
		[SerializeField, DataMember] int luck;
		[SerializeField, DataMember] CaravanRecord caravanRecord;
		[SerializeField, DataMember] List<AgentRecord> agents = new List<AgentRecord>();
		[SerializeField, DataMember] List<QuestRecord> quests = new List<QuestRecord>();
		[SerializeField, DataMember] WorldRecord worldRecord = new WorldRecord();

		[IgnoreDataMember]
		public int Credits
		{
			get { return credits; }
			set { credits = value; }
		}

		[IgnoreDataMember]
		public int Luck
		{
			get { return luck; }
		}

		[IgnoreDataMember]
		public CaravanRecord CaravanRecord
		{
			get { return caravanRecord; }
			set { caravanRecord = value; }
		}

		public CaravanRecord GetCaravan()
		{
			return CaravanRecord;
		}

		internal AgentRecord FindAgent(AgentSettings settings)
		{
			return agents.Find(a => a.Settings == settings);
		}

		internal void AddAgent(AgentRecord record)
		{
			agents.Add(record);
		}

		/// <summary>
		/// Drops the agent's record from the player.
		/// </summary>
		public void RemoveAgent(AgentRecord record)
		{
			agents.Remove(record);
		}

		/// <summary>
		/// Finds the record of the quest with that id.
		/// </summary>
		public bool TryGetQuestRecord(string questId, out QuestRecord record)
		{
			record = quests.Find(q => q.QuestId == questId);
			return record != null;
		}

		public void AddQuestRecord(QuestRecord record)
		{
			quests.Add(record);
		}

		[IgnoreDataMember]
		public WorldRecord WorldRecord
		{
			get { return worldRecord; }
		}
	}
}
