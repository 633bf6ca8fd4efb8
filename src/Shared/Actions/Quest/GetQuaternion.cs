/*
 * On entry, and on each update when everyFrame is set, reads the quaternion stored in the quest
 * record under the parameter's hash into result.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Get Quaternion")]
    public class GetQuaternion : AbstractQuestParameterAction
    {
        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private QuaternionParameter result;

        protected override void PerformAction(QuestRecord questRecord)
        {
            this.result.Value = questRecord.GetQuaternion(this.parameter.hash);
        }
    }
}
