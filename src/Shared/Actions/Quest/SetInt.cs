/*
 * When the state is entered, and on each update if everyFrame is set, writes the int value into
 * the quest record under the parameter's hash.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set Int")]
    public class SetInt : AbstractQuestParameterAction
    {
        [HideInInspector]
        [SerializeField]
        private IntParameter value;

        protected override void PerformAction(QuestRecord questRecord)
        {
            questRecord.SetInt(this.parameter.hash, this.value);
        }
    }
}
