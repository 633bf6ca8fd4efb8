/*
 * When the state is entered, and on each update if everyFrame is set, writes the object value into
 * the quest record under the parameter's hash.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set Object")]
    public class SetObject : AbstractQuestParameterAction
    {
        [HideInInspector]
        [SerializeField]
        private ObjectParameter value;

        protected override void PerformAction(QuestRecord questRecord)
        {
            questRecord.SetObject(this.parameter.hash, this.value);
        }
    }
}
