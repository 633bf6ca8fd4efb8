/*
 * When the state is entered, and on each update if everyFrame is set, writes the Vector3 value
 * into the quest record under the parameter's hash.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set Vector3")]
    public class SetVector3 : AbstractQuestParameterAction
    {
        [HideInInspector]
        [SerializeField]
        private Vector3Parameter value;

        protected override void PerformAction(QuestRecord questRecord)
        {
            questRecord.SetVector3(this.parameter.hash, this.value.Value);
        }
    }
}
