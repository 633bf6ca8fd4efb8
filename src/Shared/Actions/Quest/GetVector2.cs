/*
 * On entry, and on each update when everyFrame is set, reads the Vector2 stored in the quest
 * record under the parameter's hash into result.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Get Vector2")]
    public class GetVector2 : AbstractQuestParameterAction
    {
        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private Vector2Parameter result;

        protected override void PerformAction(QuestRecord questRecord)
        {
            this.result.Value = questRecord.GetVector2(this.parameter.hash);
        }
    }
}
