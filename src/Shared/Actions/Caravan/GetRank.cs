/*
 * Writes one rank summary of the local player's caravan heroes into an integer parameter reference
 * when the state is entered. It copies the Rank of every hero returned for HeroProfessionType.None
 * into an array. Then, according to the selected RankSelectType, it stores the lowest rank, the
 * highest rank or the truncated average.
 */
using System.Collections.Generic;
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.Location;
using UnityEngine;
using elbeRo.Statemachine;
using Caravan.ItemSystem;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;

namespace Caravan.Shared.Actions.Caravan
{
    [AddComponentMenu("Caravan/Get Rank")]
    public class GetRank : CaravanAction
    {
        public enum RankSelectType
        {
            LowestRank,
            HighestRank,
            AverageRank
        }

        [SerializeField]
        private RankSelectType rank;

        /// <summary>
        /// Must point at a parameter reference, because the chosen rank is written through it.
        /// </summary>
        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private IntParameter targetParameter;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            CaravanRecord caravanRecord = LocalPlayer.Instance.Record.CaravanRecord;
            List<HeroRecord> heroes = caravanRecord.GetHeroes(HeroProfessionType.None);
            int heroCount = heroes.Count;
            int[] ranks = new int[heroCount];

            for (int i = 0; i < heroCount; ++i)
            {
                ranks[i] = heroes[i].Rank;
            }

            if (rank == RankSelectType.AverageRank)
            {
                float averageRank = 0f;
                for (int i = 0; i < heroCount; ++i)
                {
                    averageRank += ranks[i];
                }

                // The float sum is divided by the hero count and the cast truncates toward zero:
                // ranks 1, 2 and 2 sum to 5, give 1.67 and store 1.
                targetParameter.Value = (int) (averageRank / heroCount);
            }
            else if (rank == RankSelectType.HighestRank)
            {
                // Because the search starts at int.MinValue, an empty hero list stores
                // int.MinValue; the lowest-rank branch likewise stores int.MaxValue.
                int maxRank = int.MinValue;
                for (int i = 0; i < heroCount; ++i)
                {
                    if (ranks[i] > maxRank)
                    {
                        maxRank = ranks[i];
                    }
                }

                targetParameter.Value = maxRank;
            }
            else if (rank == RankSelectType.LowestRank)
            {
                int minRank = int.MaxValue;
                for (int i = 0; i < heroCount; ++i)
                {
                    if (ranks[i] < minRank)
                    {
                        minRank = ranks[i];
                    }
                }

                targetParameter.Value = minRank;
            }
        }
    }
}
