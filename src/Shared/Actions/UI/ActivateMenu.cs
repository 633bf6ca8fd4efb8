/*
 * On state entry, asks the menu manager instance to activate the menu named by the inherited
 * menuName.
 */
namespace Caravan.Shared.Actions.UI
{
    using UnityEngine;

    [AddComponentMenu("UI/Activate Menu")]
    public class ActivateMenu : MenuAction
    {
        public override void OnStateEnter()
        {
            base.OnStateEnter();

            elbeRo.UI.Menu.MenuManager.Instance.ActivateMenu(this.menuName);
        }
    }
}
