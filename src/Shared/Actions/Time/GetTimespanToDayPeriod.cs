/*
 * On state entry, measures the span from the current time of day to the start of the chosen day
 * period and stores it in result.
 */
namespace Caravan.Shared.Actions.Time
{
    using global::Caravan.GameTime;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Caravan Time/Gets the Timespan to Day Period")]
    public class GetTimespanToDayPeriod : TimeAction
    {
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        [SerializeField]
        private FloatParameter result;

        [SerializeField]
        private DayPeriod dayPeriod = DayPeriod.Morning;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            CaravanTime start = MonoBehaviourSingleton<GameTimeManager>.Instance.Time.GetTimeOfDay();
            CaravanTime end = GameTimeManager.GetTimeOfDay(this.dayPeriod);

            // When the period's start lies before the current time of day, 24 hours are added to
            // the end before subtracting, for a period that has already begun or passed today.
            if (end < start)
            {
                end.AddHours(24);
            }

            this.result.Value = end - start;
        }
    }
}
