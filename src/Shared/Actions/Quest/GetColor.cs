/*
 * On entry, and on each update when everyFrame is set, reads the color stored in the quest record
 * under the parameter's hash into result.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Get Color")]
    public class GetColor : AbstractQuestParameterAction
    {
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        [SerializeField]
        private ColorParameter result;

        protected override void PerformAction(QuestRecord questRecord)
        {
            this.result.Value = questRecord.GetColor(this.parameter.hash);
        }
    }
}
