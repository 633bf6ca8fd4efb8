/*
 * Copies the current game time from the GameTimeManager singleton into result when the state is
 * entered. With everyFrame set, the copy is repeated on each state update, so result follows the
 * clock for as long as the state runs. Without it, result holds the time from entry.
 */
namespace Caravan.Shared.Actions.Time
{
    using global::Caravan.GameTime;
    using global::Caravan.Attributes;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Caravan Time/Get Time")]
    public class GetTime : TimeAction
    {
        [SerializeField]
        private bool everyFrame;

        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        [SerializeField]
        private FloatParameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            this.result.Value = MonoBehaviourSingleton<GameTimeManager>.Instance.Time;
        }

        public override void OnStateUpdated()
        {
            base.OnStateUpdated();

            if (this.everyFrame)
            {
                this.result.Value = MonoBehaviourSingleton<GameTimeManager>.Instance.Time;
            }
        }
    }
}
