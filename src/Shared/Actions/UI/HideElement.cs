/*
 * On state entry, hides the resolved target element; nothing happens when no element is found.
 */
namespace Caravan.Shared.Actions.UI
{
    using UnityEngine;

    [AddComponentMenu("UI/Hide Element")]
    public class HideElement : ElementAction
    {
        public override void OnStateEnter()
        {
            base.OnStateEnter();

            if (this.Element)
            {
                this.Element.Hide();
            }
        }
    }
}
