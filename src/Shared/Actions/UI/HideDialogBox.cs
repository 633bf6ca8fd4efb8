/*
 * On state entry, hides the dialog box through the static UIDialogBox instance.
 */
namespace Caravan.Shared.Actions.UI
{
    using global::Caravan.UI.Dialogs;
    using UnityEngine;

    [AddComponentMenu("UI/Hide DialogBox")]
    public class HideDialogBox : UIAction
    {
        public override void OnStateEnter()
        {
            base.OnStateEnter();

            UIDialogBox.Instance.Hide();
        }
    }
}
