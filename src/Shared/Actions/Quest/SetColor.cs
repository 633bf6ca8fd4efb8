/*
 * When the state is entered, and on each update if everyFrame is set, writes the color value into
 * the quest record under the parameter's hash.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set Color")]
    public class SetColor : AbstractQuestParameterAction
    {
        [HideInInspector]
        [SerializeField]
        private ColorParameter value;

        protected override void PerformAction(QuestRecord questRecord)
        {
            questRecord.SetColor(this.parameter.hash, this.value);
        }
    }
}
