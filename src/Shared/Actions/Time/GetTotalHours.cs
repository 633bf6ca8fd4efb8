/*
 * On state entry, wraps the time parameter in a CaravanTime and stores its total hours in result
 * as an int, with the cast dropping any fraction.
 */
namespace Caravan.Shared.Actions.Time
{
    using global::Caravan.GameTime;
    using global::Caravan.Attributes;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Caravan Time/Get Total Hours")]
    public class GetTotalHours : TimeAction
    {
        [Time(AllowedType = ParameterAttribute.Type.All)]
        [SerializeField]
        private FloatParameter time;

        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private IntParameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            this.result.Value = (int)new CaravanTime(this.time).TotalHours;
        }
    }
}
