/*
 * When the state is entered, and on each update if everyFrame is set, writes the instance
 * parameter's value into the quest record under the parameter's hash.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set Instance")]
    public class SetInstance : AbstractQuestParameterAction
    {
        [HideInInspector]
        [SerializeField]
        private InstanceParameter value;

        protected override void PerformAction(QuestRecord questRecord)
        {
            questRecord.SetInstance(this.parameter.hash, this.value.Value);
        }
    }
}
