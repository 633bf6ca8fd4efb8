/*
 * On each state entry, sets the GameTimeManager singleton's game time to the value of the time
 * parameter.
 */
namespace Caravan.Shared.Actions.Time
{
    using global::Caravan.GameTime;
    using global::Caravan.Attributes;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Caravan Time/Set Time")]
    public class SetTime : TimeAction
    {
        [Time(AllowedType = ParameterAttribute.Type.All)]
        [SerializeField]
        private FloatParameter time;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            MonoBehaviourSingleton<GameTimeManager>.Instance.SetGameTime(this.time.Value);
        }
    }
}
