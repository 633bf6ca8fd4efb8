/*
 * Keeps its GameObject active only while the current day period shares a flag with enabledOn,
 * checking once in Start and again on each day period event until OnDestroy unsubscribes.
 */
using UnityEngine;

namespace Caravan
{
    using Caravan.GameTime;

    public class DayPeriodEnabler : CachedMonoBehaviour {
        [SerializeField, EnumFlagMask]
        private DayPeriod enabledOn;
        
        protected void Start () {
            Singleton<EventSystem>.Instance.AddListener<DayPeriodEvent>(HandleDayPeriodChangedEvent);
            UpdateVisibility();
        }
        
        private void OnDestroy () {
            if (!IsApplicationShuttingDown) {
                Singleton<EventSystem>.Instance.RemoveListener<DayPeriodEvent>(HandleDayPeriodChangedEvent);
            }
        }

        private void UpdateVisibility() {
            // Any shared flag bit activates the object, and an empty mask always hides it.
            cachedGameObject.SetActive((MonoBehaviourSingleton<GameTimeManager>.Instance.Period & enabledOn) != 0);
        }
        
        private void HandleDayPeriodChangedEvent(DayPeriodEvent e) {
            UpdateVisibility();
        }
        
    }
}
