/*
 * On state entry, loads or creates the record of the resolved quest and tells its runtime to
 * succeed the quest; without a quest nothing happens.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using UnityEngine;

    [AddComponentMenu("Quest/Succeed Quest")]
    public class SucceedQuest : QuestAction
    {
        public override void OnStateEnter()
        {
            base.OnStateEnter();

            if (this.Quest)
            {
                var questRecord = QuestUtility.CreateOrLoadRecord(this.Quest);
                questRecord.GetRuntime().SucceedQuest();
            }
        }
    }
}
