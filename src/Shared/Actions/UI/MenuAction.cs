using UnityEngine;

namespace Caravan.Shared.Actions.UI
{
	/// <summary>
	/// Hidden base class for actions on the menu of that name.
	/// </summary>
	[AddComponentMenu("")]
	public class MenuAction : UIAction
	{
		[SerializeField]
		protected string menuName;
	}
}
