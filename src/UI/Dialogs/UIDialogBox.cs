using Caravan.DialogSystem;

namespace Caravan.UI.Dialogs
{
	/// <summary>
	/// The dialog box; it is visible while its GameObject is active.
	/// </summary>
	public class UIDialogBox : UIMenuSingleton<UIDialogBox>
	{
		DialogController dialog;

		/// <summary>
		/// The dialog last shown.
		/// </summary>
		public DialogController Dialog
		{
			get { return dialog; }
		}

		/// <summary>
		/// Shows the dialog. Callers pass only the dialog; the other arguments are ignored.
		/// </summary>
		public void Show(object first, object second, DialogController dialog, object fourth, object fifth, object sixth)
		{
			this.dialog = dialog;
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}
	}
}
