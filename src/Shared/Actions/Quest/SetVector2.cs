/*
 * When the state is entered, and on each update if everyFrame is set, writes the Vector2 value
 * into the quest record under the parameter's hash.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set Vector2")]
    public class SetVector2 : AbstractQuestParameterAction
    {
        [SerializeField]
        [HideInInspector]
        private Vector2Parameter value;

        protected override void PerformAction(QuestRecord questRecord)
        {
            questRecord.SetVector2(this.parameter.hash, this.value);
        }
    }
}
