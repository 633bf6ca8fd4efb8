/*
 * On state entry, adds increaseBy to a named sub-quest state value in the quest's record, loading
 * or creating the record first. The record is keyed by a hash of the name, not by the name itself.
 * Without a quest, with an empty name, or when no record is returned, nothing changes.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Graphs;
    using elbeRo.Serialization;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Increase SubQuestState Value")]
    public class IncreaseSubQuestStateValue : QuestAction
    {
        [HideInInspector]
        [SerializeField]
        private string subQuestState = string.Empty;

        [SerializeField]
        [HideInInspector]
        private IntParameter increaseBy = 1;

        private int stateHash;

        protected override void OnEnable()
        {
            base.OnEnable();

            // The hash is computed only here, so a name changed after enable keeps the old hash
            // until the next enable.
            this.stateHash = GraphUtilities.StringToHash(this.subQuestState);
        }

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            if (this.Quest && !string.IsNullOrEmpty(this.subQuestState))
            {
                var questRecord = QuestUtility.CreateOrLoadRecord(this.Quest);

                if (questRecord)
                {
                    questRecord.IncreaseSubQuestStateValue(this.stateHash, this.increaseBy.Value);
                }
            }
        }
    }
}
