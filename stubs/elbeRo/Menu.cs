// Replacement of the elbeRo framework's menu manager: it shows and hides the menus it holds, by name.
using UnityEngine;

namespace elbeRo.UI.Menu
{
	/// <summary>
	/// The menus are the GameObjects under the manager; a menu's name is its GameObject's name.
	/// </summary>
	public class MenuManager : MonoBehaviour
	{
		public static MenuManager Instance { get; private set; }

		void Awake()
		{
			Instance = this;
		}

		public void ActivateMenu(string menuName)
		{
			SetMenuActive(menuName, true);
		}

		public void DeactivateMenu(string menuName)
		{
			SetMenuActive(menuName, false);
		}

		// An unknown name changes nothing.
		void SetMenuActive(string menuName, bool active)
		{
			foreach (Transform menu in GetComponentsInChildren<Transform>(true))
			{
				if (menu != transform && menu.gameObject.name == menuName)
				{
					menu.gameObject.SetActive(active);
					return;
				}
			}
		}
	}
}
