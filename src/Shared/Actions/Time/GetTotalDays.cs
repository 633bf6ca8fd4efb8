/*
 * On state entry, wraps the time parameter in a CaravanTime and stores its total days in result as
 * an int, with the cast dropping any fraction.
 */
namespace Caravan.Shared.Actions.Time
{
    using global::Caravan.GameTime;
    using global::Caravan.Attributes;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Caravan Time/Get Total Days")]
    public class GetTotalDays : TimeAction
    {
        [SerializeField]
        [Time(AllowedType = ParameterAttribute.Type.All)]
        private FloatParameter time;

        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        [SerializeField]
        private IntParameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            this.result.Value = (int)new CaravanTime(this.time).TotalDays;
        }
    }
}
