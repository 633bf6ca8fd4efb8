namespace Caravan.DialogSystem
{
	/// <summary>
	/// An action that dialog state machines accept.
	/// </summary>
	public interface IDialogAction
	{
	}
}
