/*
 * Quest action that asks the local player to deny the configured quest's record; the outcome of
 * that attempt is not kept.
 */
using Caravan.QuestSystem;
using UnityEngine;

namespace Caravan.Shared.Actions.Quest
{
	[AddComponentMenu("Quest/Deny Quest")]
	public class DenyQuest : QuestAction
	{
		public override void OnStateEnter()
		{
			base.OnStateEnter();
			if(Quest)
			{
				var questRecord = Quest.CreateOrLoadRecord();
				LocalPlayer.Instance.TryDenyQuest(questRecord);
			}
		}
	}
}
