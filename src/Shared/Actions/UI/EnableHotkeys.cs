/*
 * On state entry, turns hotkeys on or off; DisableHotkeys receives the inverse of enable, so
 * enable true passes false.
 */
namespace Caravan.Shared.Actions.UI
{
    using global::Caravan.UI;
    using UnityEngine;

    [AddComponentMenu("UI/Show HUD")]
    public class EnableHotkeys : UIAction
    {
        [SerializeField]
        private bool enable;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            UIHotkey.DisableHotkeys(!this.enable);
        }
    }
}
