using System.Collections.Generic;
using UnityEngine;

namespace Caravan.WorldMap
{
	/// <summary>
	/// An element of the world map: a route or an encounter.
	/// </summary>
	public class MapElementBase : ScriptableObject
	{
		/// <summary>
		/// A unique element has one record, found again on every load; others get a new one each
		/// time.
		/// </summary>
		[SerializeField]
		bool unique;

		[SerializeField]
		bool startActive;

		/// <summary>
		/// The asset's name, which saves find the asset by.
		/// </summary>
		public string Id
		{
			get { return name; }
		}

		public bool Unique
		{
			get { return unique; }
		}

		/// <summary>
		/// Whether a new record starts shown on the world map.
		/// </summary>
		public bool StartActive
		{
			get { return startActive; }
		}

		/// <summary>
		/// Valid when the element has an id, since saves find it by that; errors, when given,
		/// receives why not.
		/// </summary>
		public bool Validate(List<string> errors)
		{
			if (string.IsNullOrEmpty(Id))
			{
				if (errors != null)
				{
					errors.Add(GetType().Name + " has no id.");
				}
				return false;
			}
			return true;
		}

		protected virtual void OnEnable()
		{
		}
	}
}
