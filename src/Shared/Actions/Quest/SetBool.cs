/*
 * When the state is entered, and on each update if everyFrame is set, writes the value parameter
 * into the quest record under the parameter's hash.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set Bool")]
    public class SetBool : AbstractQuestParameterAction
    {
        [HideInInspector]
        [SerializeField]
        private BoolParameter value;

        protected override void PerformAction(QuestRecord questRecord)
        {
            questRecord.SetBool(this.parameter.hash, this.value);
        }
    }
}
