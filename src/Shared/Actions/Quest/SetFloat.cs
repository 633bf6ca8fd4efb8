/*
 * When the state is entered, and on each update if everyFrame is set, writes the float value into
 * the quest record under the parameter's hash.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set Float")]
    public class SetFloat : AbstractQuestParameterAction
    {
        [HideInInspector]
        [SerializeField]
        private FloatParameter value;

        protected override void PerformAction(QuestRecord questRecord)
        {
            questRecord.SetFloat(this.parameter.hash, this.value);
        }
    }
}
