/*
 * On state entry, asks the menu manager instance to deactivate the menu named by the inherited
 * menuName.
 */
namespace Caravan.Shared.Actions.UI
{
    using UnityEngine;

    [AddComponentMenu("UI/Deactivate Menu")]
    public class DeactivateMenu : MenuAction
    {
        public override void OnStateEnter()
        {
            base.OnStateEnter();

            elbeRo.UI.Menu.MenuManager.Instance.DeactivateMenu(this.menuName);
        }
    }
}
