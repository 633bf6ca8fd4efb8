using System.Collections.Generic;
using UnityEngine;

namespace Caravan.QuestSystem
{
	/// <summary>
	/// The quests in play, by record.
	/// </summary>
	public static class QuestRuntimeManager
	{
		static readonly Dictionary<QuestRecord, QuestRuntimeBehaviour> quests = new Dictionary<QuestRecord, QuestRuntimeBehaviour>();

		public static bool HasQuest(QuestRecord record)
		{
			return quests.ContainsKey(record);
		}

		/// <summary>
		/// Puts the quest in play: a new scene object runs the quest's state machine.
		/// </summary>
		public static void AddQuest(QuestRecord record)
		{
			var questObject = new GameObject(record.Quest.name);
			var statemachine = questObject.AddComponent<QuestStatemachine>();
			statemachine.Controller = record.Quest;
			var behaviour = questObject.AddComponent<QuestRuntimeBehaviour>();
			behaviour.Runtime = new QuestRuntime(record, statemachine);
			quests.Add(record, behaviour);
		}

		public static bool TryGetQuestRuntimeBehaviour(QuestRecord record, out QuestRuntimeBehaviour behaviour)
		{
			return quests.TryGetValue(record, out behaviour);
		}
	}
}
