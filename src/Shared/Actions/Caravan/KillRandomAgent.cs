using System.Collections.Generic;
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.Location;
using UnityEngine;
using elbeRo.Statemachine;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;

namespace Caravan.Shared.Actions.Caravan
{
    /// <summary>
    /// Kills a random agent.
    /// </summary>
    [AddComponentMenu("")]
    [System.Obsolete("Use GetRandomAgent and KillAgent instead.")]
    public class KillRandomAgent : CaravanAction
    {
        /// <summary>
        /// Flag mask, so several behaviour types can be combined to widen the candidate pool.
        /// </summary>
        [SerializeField, EnumFlagMask]
        private AgentBehaviourType type;

        [SerializeField]
        private BoolParameter includeAvatar = true;

        [SerializeField]
        private BoolParameter includeQuestAgents = true;

        /// <summary>
        /// Should the agent play the die animation and is removed afterwards or should it be removed
        /// immediately? - This does not impact wolves and other animals, they play their die animation
        /// in every case.
        /// </summary>
        [SerializeField]
        private BoolParameter playDieAnimation = true;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            CaravanRecord caravanRecord = LocalPlayer.Instance.Record.CaravanRecord;

            List<AgentRecord> candidates = new List<AgentRecord>();
            // Avatar and quest agents join the candidates only when the matching flags are set.
            caravanRecord.GetAgents(ref candidates, type, includeAvatar.Value, includeQuestAgents.Value);

            if (candidates.Count > 0)
            {
                // Unity's integer Random.Range excludes the upper bound, so the index always lies
                // in 0 to Count - 1.
                AgentRecord record = candidates[Random.Range(0, candidates.Count)];
                if (record != null) 
                {
                    // Cause of death is always recorded as Unknown.
                    record.Kill(playDieAnimation.Value, CauseOfDeath.Unknown);
                }
            }
        }
    }
}
