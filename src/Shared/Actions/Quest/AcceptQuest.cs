/*
 * Quest action that tries to accept the configured quest for the local player, naming a quest
 * giver chosen by target mode. It stores whether acceptance succeeded; without a quest, the result
 * stays unchanged.
 */
using Caravan.Agent;

using Caravan.QuestSystem;

using elbeRo.Statemachine;
using UnityEngine;
using Parameter = elbeRo.Statemachine.ParameterAttribute;

namespace Caravan.Shared.Actions.Quest
{
	[AddComponentMenu("Quest/Accept Quest")]
	public class AcceptQuest : QuestAction
	{
		[SerializeField]
		[HideInInspector]
		private bool selfQuestGiver;

		[HideInInspector]
		[SerializeField]
		[@Parameter(ClassType=typeof(AgentSettings))]
		private ObjectParameter questGiver;

		[@Parameter(AllowedType=Parameter.Type.ParameterReference)]
		[SerializeField]
		private BoolParameter result;

		[HideInInspector]
		[SerializeField]
		private AgentTarget target = AgentTarget.DialogSpeaker;

		public override void OnStateEnter()
		{
			base.OnStateEnter();
			if(Quest)
			{
				var questRecord = Quest.CreateOrLoadRecord();
				result.Value = LocalPlayer.Instance.TryAcceptQuest(questRecord, GetQuestGiver());
			}
		}

		protected AgentRecord GetQuestGiver()
		{
			// With selfQuestGiver the parent statemachine is passed to the selection, otherwise
			// null, together with the configured giver object.
			return AgentUtility.SelectTarget(target, selfQuestGiver ? Parent.ParentStatemachine : null, questGiver.Value);
		}
	}
}
