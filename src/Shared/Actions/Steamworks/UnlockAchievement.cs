/*
 * On every state entry, asks the SteamStatsAndAchievements singleton to unlock the configured
 * achievement, repeating the request on each entry.
 */
namespace Caravan.Shared.Actions.Steamworks
{
    using global::Caravan.Steamworks;
    using UnityEngine;

    [AddComponentMenu("Steamworks/Unlock Achievement")]
    public class UnlockAchievement : SteamAction
    {
        [SerializeField]
        private AchievementType achievement;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            MonoBehaviourSingleton<SteamStatsAndAchievements>.Instance.UnlockAchievement(achievement);
        }
    }
}
