/*
 * On state entry, stores the sum of two time parameters in the result float parameter.
 */
namespace Caravan.Shared.Actions.Time
{
    using global::Caravan.Attributes;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Caravan Time/Add Time")]
    public class AddTime : TimeAction
    {
        [SerializeField]
        [Time(AllowedType = ParameterAttribute.Type.All)]
        private FloatParameter timeA;

        [Time(AllowedType = ParameterAttribute.Type.All)]
        [SerializeField]
        private FloatParameter timeB;

        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        [SerializeField]
        private FloatParameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            // Both times are cast to int before the addition, so the sum is an int and the stored
            // float is a whole number.
            this.result.Value = (int)this.timeA + (int)this.timeB;
        }
    }
}
