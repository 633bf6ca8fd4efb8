/*
 * When the state is entered, and on each update if everyFrame is set, writes the quaternion value
 * into the quest record under the parameter's hash.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Set Quaternion")]
    public class SetQuaternion : AbstractQuestParameterAction
    {
        [HideInInspector]
        [SerializeField]
        private QuaternionParameter value;

        protected override void PerformAction(QuestRecord questRecord)
        {
            questRecord.SetQuaternion(this.parameter.hash, this.value);
        }
    }
}
