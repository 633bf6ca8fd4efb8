/*
 * On entry, and on each update when everyFrame is set, reads the object stored in the quest record
 * under the parameter's hash into result.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Parameter/Get Object")]
    public class GetObject : AbstractQuestParameterAction
    {
        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private ObjectParameter result;

        protected override void PerformAction(QuestRecord questRecord)
        {
            this.result.Value = questRecord.GetObject(this.parameter.hash);
        }
    }
}
