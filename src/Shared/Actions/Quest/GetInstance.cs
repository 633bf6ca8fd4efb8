/*
 * On entry, and on each update with everyFrame set, copies the instance stored in the quest record
 * under the parameter's hash into result.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Get Instance")]
    public class GetInstance : AbstractQuestParameterAction
    {
        [SerializeField]
        private InstanceParameter result;

        protected override void PerformAction(QuestRecord questRecord)
        {
            this.result.Value = questRecord.GetInstance(this.parameter.hash);
        }
    }
}
