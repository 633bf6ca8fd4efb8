using Caravan.Encounter;
using UnityEngine;

namespace Caravan.Graphics
{
	/// <summary>
	/// Builds the route in the scene: a GameObject under the manager that holds the route's start
	/// marker and the encounters on it.
	/// </summary>
	public class RouteManager : MonoBehaviourSingleton<RouteManager>
	{
		Transform route;
		MarkerEncounter startMarker;

		/// <summary>
		/// The marker the current route starts at; null once the route is destroyed.
		/// </summary>
		public MarkerEncounter StartMarker
		{
			get { return startMarker ? startMarker : null; }
		}

		/// <summary>
		/// Builds a route that starts at a live marker of these settings.
		/// </summary>
		public void GenerateRoute(MarkerSettings marker)
		{
			route = new GameObject("Route").transform;
			route.parent = transform;
			var markerObject = new GameObject(marker.name);
			markerObject.SetActive(false);
			markerObject.transform.parent = route;
			startMarker = markerObject.AddComponent<MarkerEncounter>();
			startMarker.Settings = marker;
			markerObject.SetActive(true);
		}

		/// <summary>
		/// Destroys the route. Its markers and its other encounters go with it only when asked;
		/// the ones kept stay in the scene.
		/// </summary>
		public void DestroyRoute(bool destroyMarkers, bool destroyEncounters)
		{
			if (route)
			{
				foreach (AbstractEncounter encounter in route.GetComponentsInChildren<AbstractEncounter>(true))
				{
					if (!(encounter is MarkerEncounter ? destroyMarkers : destroyEncounters))
					{
						encounter.transform.parent = null;
					}
				}
				Destroy(route.gameObject);
			}
		}
	}
}
