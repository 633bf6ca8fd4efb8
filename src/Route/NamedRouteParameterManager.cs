/*
 * Lazily provides one shared manager that holds the list of named route parameters, loaded from
 * Resources on first access.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Caravan.Route
{
	public class NamedRouteParameterManager : ScriptableObject
	{
		static NamedRouteParameterManager instance;

		[ReorderableList]
		[SerializeField]
		List<NamedRouteParameter> parameters = new List<NamedRouteParameter>();

		public static NamedRouteParameterManager Instance
		{
			get
			{
				if (!instance)
				{
					instance = Resources.Load<NamedRouteParameterManager>("NamedRouteParameterManager");

					// If Resources has no asset named NamedRouteParameterManager, an empty
					// in-memory instance is created instead, so Parameters starts empty.
					if (!instance)
					{
						instance = CreateInstance<NamedRouteParameterManager>();
					}
				}

				return instance;
			}
		}

		public List<NamedRouteParameter> Parameters { get { return parameters; } }
	}
}
