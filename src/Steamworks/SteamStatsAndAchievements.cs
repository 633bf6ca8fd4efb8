using Steamworks;

namespace Caravan.Steamworks
{
	/// <summary>
	/// Sends the player's achievements to Steam.
	/// </summary>
	public class SteamStatsAndAchievements : MonoBehaviourSingleton<SteamStatsAndAchievements>
	{
		public void UnlockAchievement(AchievementType achievement)
		{
			SteamUserStats.SetAchievement(achievement.ToString());
			SteamUserStats.StoreStats();
		}
	}
}
