/*
 * Rather than writing to the record, finds the record's quest runtime and sets a trigger, keyed by
 * the parameter's hash, on that runtime's quest asset instance. A missing runtime or asset means
 * nothing is set.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set Trigger")]
    public class SetTrigger : AbstractQuestParameterAction
    {
        protected override void PerformAction(QuestRecord questRecord)
        {
            var questRuntime = QuestUtility.GetQuestRuntime(questRecord);

            if (questRuntime != null)
            {
                var questAsset = questRuntime.QuestAssetInstance;

                if (questAsset)
                {
                    questAsset.SetTrigger(this.parameter.hash);
                }
            }
        }
    }
}
