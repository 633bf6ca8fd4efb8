/*
 * When the state is entered, and on each update if everyFrame is set, writes the string value into
 * the quest record under the parameter's hash.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set String")]
    public class SetString : AbstractQuestParameterAction
    {
        [HideInInspector]
        [SerializeField]
        private StringParameter value;

        protected override void PerformAction(QuestRecord questRecord)
        {
            questRecord.SetString(this.parameter.hash, this.value);
        }
    }
}
