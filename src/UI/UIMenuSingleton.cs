using UnityEngine;

namespace Caravan.UI
{
	/// <summary>
	/// A menu of which the scene holds one, reached through Instance.
	/// </summary>
	public class UIMenuSingleton<T> : MonoBehaviourSingleton<T> where T : MonoBehaviour
	{
	}
}
