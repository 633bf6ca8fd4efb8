// Stand-in of the Steam API's user stats (Steamworks.SteamUserStats): it records the achievements
// that were set instead of sending them to Steam.
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamUserStats
	{
		static readonly HashSet<string> achieved = new HashSet<string>();

		public static bool SetAchievement(string pchName)
		{
			achieved.Add(pchName);
			return true;
		}

		public static bool GetAchievement(string pchName, out bool pbAchieved)
		{
			pbAchieved = achieved.Contains(pchName);
			return true;
		}

		/// <summary>
		/// Steam uploads what was set; the stand-in keeps it at once, so there is nothing left to do.
		/// </summary>
		public static bool StoreStats()
		{
			return true;
		}
	}
}
