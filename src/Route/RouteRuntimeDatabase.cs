/*
 * Adds lookups by RouteSettings asset id over the stored route records, walking them in
 * enumeration order and stopping at the first match.
 */
using elbeRo.Database;
using System;
using UnityEngine;
using System.Runtime.Serialization;

namespace Caravan.Route
{

	[Serializable]
	[DataContract]
	public class RouteRuntimeDatabase : RuntimeDatabase<RouteRecord>
	{
		public bool TryGetByAssetId(string id, out RouteRecord record)
		{
			foreach(RouteRecord candidate in this)
			{
                // A record whose Settings reference no longer resolves is logged and skipped, and
                // the search carries on.
                if (candidate.Settings)
                {
                    if (candidate.Settings.Id == id)
                    {
                        record = candidate;
                        return true;
                    }
                }
                else
                    Debug.LogError("RouteSettings for a route in runtime database (savegame) was not found!");
			}

			record = null;
			return false;
		}

		public bool ExistsWithAssetId(string id)
		{
			foreach(RouteRecord record in this)
			{
				// Unlike TryGetByAssetId, records with missing settings are skipped here without
				// logging.
				if (record.Settings && record.Settings.Id == id)
				{
					return true;
				}
			}

			return false;
		}
	}
}
