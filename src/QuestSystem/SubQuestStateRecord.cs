/*
 * Serializable record of one sub-quest state's saved data: its hash, value, start time and status,
 * marked for both Unity serialization and DataContract.
 */
using System;
using Caravan.GameTime;
using UnityEngine;
using System.Runtime.Serialization;

namespace Caravan.QuestSystem
{
	[Serializable]
	[DataContract]
	public class SubQuestStateRecord
	{
		[SerializeField] [DataMember] public int subQuestStateUniqueHash;
		[SerializeField] [DataMember] public int value;
		[SerializeField] [DataMember] public CaravanTime startTime;
		[SerializeField] [DataMember] public SubQuestStateStatus status;
	}
}
