/*
 * A ScriptableObject naming a route parameter; setting Name also renames the Unity object, and
 * OnEnable hides it from the hierarchy.
 */
using UnityEngine;

namespace Caravan.Route
{

	public class NamedRouteParameter : ScriptableObject
	{
		[SerializeField]
		string parameterName;

		public string Name { get { return parameterName; } set { parameterName = name = value; } }

		protected virtual void OnEnable()
		{
			hideFlags = HideFlags.HideInHierarchy;
		}
	}
}
