/*
 * Quest action that creates or loads the configured quest's record and fails it through its
 * runtime.
 */
using Caravan.QuestSystem;

using UnityEngine;

namespace Caravan.Shared.Actions.Quest
{
	[AddComponentMenu("Quest/Fail Quest")]
	public class FailQuest : QuestAction
	{
		public override void OnStateEnter()
		{
			base.OnStateEnter();
			if(Quest)
			{
				var questRecord = Quest.CreateOrLoadRecord();
				questRecord.GetRuntime().FailQuest();
			}
		}
	}
}
