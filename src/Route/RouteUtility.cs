/*
 * Returns a route record for a settings asset, reusing a saved record only for unique routes.
 */
using Caravan.Route;

namespace Caravan.Route
{
	public static class RouteUtility
	{
		public static RouteRecord CreateOrLoadRecord(RouteSettings settings)
		{
			// find old record
			RouteRecord record = null;
			// Only unique routes are looked up, so each call for a non-unique route creates
			// another record.
			if (settings.Unique && 
				LocalPlayer.Instance != null && 
				LocalPlayer.Instance.Record != null)
			{
				LocalPlayer.Instance.Record.WorldRecord.Routes.TryGetByAssetId(settings.Id, out record);
			}

			// create new record if old record does not exist
			if(record == null)
			{
				record = new RouteRecord(settings);
				// Without a local player record, the new record is returned but stored nowhere.
				if (LocalPlayer.Instance != null &&
					LocalPlayer.Instance.Record != null)
				{
					LocalPlayer.Instance.Record.WorldRecord.Routes.Add(record);
				}
			}

			return record;
		}
	}
}
