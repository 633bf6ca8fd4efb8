/*
 * Splits a time value into days, hours and minutes and writes each part to its own int parameter
 * on state entry. The split itself is done by CaravanTime.
 */
namespace Caravan.Shared.Actions.Time
{
    using global::Caravan.GameTime;
    using global::Caravan.Attributes;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Caravan Time/Get Time Components")]
    public class GetTimeComponents : TimeAction
    {
        [SerializeField]
        [Time(AllowedType = ParameterAttribute.Type.All)]
        private FloatParameter time;

        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private IntParameter days;

        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        [SerializeField]
        private IntParameter hours;

        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private IntParameter minutes;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            // The float time is wrapped in a CaravanTime, which supplies the three parts.
            CaravanTime caravanTime = new CaravanTime(this.time);

            // All three outputs are read from the same CaravanTime, so together they describe one
            // instant.
            this.days.Value = caravanTime.Days;
            this.hours.Value = caravanTime.Hours;
            this.minutes.Value = caravanTime.Minutes;
        }
    }
}
