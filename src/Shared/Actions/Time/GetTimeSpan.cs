/*
 * On state entry, stores timeA minus timeB in result.
 */
namespace Caravan.Shared.Actions.Time
{
    using global::Caravan.Attributes;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Caravan Time/Get Timespan")]
    public class GetTimeSpan : TimeAction
    {
        [SerializeField]
        [Time(AllowedType = ParameterAttribute.Type.All)]
        private FloatParameter timeA;

        [SerializeField]
        [Time(AllowedType = ParameterAttribute.Type.All)]
        private FloatParameter timeB;

        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private FloatParameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            // Each time is cast to int before subtracting, so the result is whole, and it is
            // negative when timeB's whole part is larger.
            this.result.Value = (int)this.timeA - (int)this.timeB;
        }
    }
}
