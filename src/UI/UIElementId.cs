using System.Collections.Generic;
using UnityEngine;

namespace Caravan.UI
{
	/// <summary>
	/// Names a UI element so that actions can find it by id.
	/// </summary>
	public class UIElementId : CachedMonoBehaviour
	{
		static readonly List<UIElementId> elements = new List<UIElementId>();

		[SerializeField]
		string id;

		/// <summary>
		/// The first live element with that id, or null.
		/// </summary>
		public static UIElementId FindElement(string id)
		{
			return elements.Find(element => element.id == id);
		}

		protected override void Awake()
		{
			base.Awake();
			elements.Add(this);
		}

		void OnDestroy()
		{
			elements.Remove(this);
		}

		public void Hide()
		{
			cachedGameObject.SetActive(false);
		}
	}
}
