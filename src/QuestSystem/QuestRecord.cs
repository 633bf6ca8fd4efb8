using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Caravan.Agent;
using elbeRo.Database;
using elbeRo.Graphs;
using UnityEngine;

namespace Caravan.QuestSystem
{
	/// <summary>
	/// Saved state of one quest: its status, its giver, its parameters and the values of its
	/// sub-quest states.
	/// </summary>
	[Serializable]
	[DataContract]
	public class QuestRecord : ParameterRecord
	{
		[SerializeField, DataMember] string questId;
		[SerializeField, DataMember] AssetRef<QuestAsset> quest;
		[SerializeField, DataMember] QuestStatus status;
		[SerializeField, DataMember] AgentRecord questGiver;
		[SerializeField, DataMember] List<SubQuestStateRecord> subQuestStates = new List<SubQuestStateRecord>();

		public QuestRecord(QuestAsset asset)
		{
			questId = asset.Id;
			quest = asset;
		}

		[IgnoreDataMember]
		internal string QuestId
		{
			get { return questId; }
		}

		[IgnoreDataMember]
		internal QuestAsset Quest
		{
			get { return quest; }
		}

		[IgnoreDataMember]
		internal QuestStatus Status
		{
			get { return status; }
			set { status = value; }
		}

		[IgnoreDataMember]
		internal AgentRecord QuestGiver
		{
			get { return questGiver; }
			set { questGiver = value; }
		}

		public void SetSubQuestStateValue(int stateHash, int value)
		{
			GetSubQuestState(stateHash).value = value;
		}

		public void IncreaseSubQuestStateValue(int stateHash, int by)
		{
			GetSubQuestState(stateHash).value += by;
		}

		/// <summary>
		/// A state never set starts from its SubQuestState's default, or 0 when the quest has no
		/// sub-quest state of that name hash.
		/// </summary>
		SubQuestStateRecord GetSubQuestState(int stateHash)
		{
			SubQuestStateRecord record = subQuestStates.Find(r => r.subQuestStateUniqueHash == stateHash);
			if (record == null)
			{
				SubQuestState state = Quest.States.OfType<SubQuestState>().FirstOrDefault(s => GraphUtilities.StringToHash(s.Name) == stateHash);
				record = new SubQuestStateRecord { subQuestStateUniqueHash = stateHash, value = state != null ? state.Default : 0 };
				subQuestStates.Add(record);
			}
			return record;
		}

		public QuestRuntime GetRuntime()
		{
			return QuestUtility.GetQuestRuntime(this);
		}
	}
}
