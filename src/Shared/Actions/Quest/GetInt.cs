/*
 * On entry, and on each update when everyFrame is set, reads the int stored in the quest record
 * under the parameter's hash into result.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Get Int")]
    public class GetInt : AbstractQuestParameterAction
    {
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        [SerializeField]
        private IntParameter result;

        protected override void PerformAction(QuestRecord questRecord)
        {
            this.result.Value = questRecord.GetInt(this.parameter.hash);
        }
    }
}
