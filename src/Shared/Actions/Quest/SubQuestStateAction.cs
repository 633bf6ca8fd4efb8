/*
 * On state entry, sets a named sub-quest state in the quest's record to the configured value,
 * replacing what was there. The record is loaded or created first and keyed by a hash of the name.
 * Nothing happens without a quest, with an empty name, or when no record comes back.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Graphs;
    using elbeRo.Serialization;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("Quest/Set SubQuestState Value")]
    public class SubQuestStateAction : QuestAction
    {
        [HideInInspector]
        [SerializeField]
        private string subQuestState = string.Empty;

        [HideInInspector]
        [SerializeField]
        private IntParameter value = 1;

        private int stateHash;

        protected override void OnEnable()
        {
            base.OnEnable();

            // Computed only on enable, so renaming the sub-quest state later has no effect until
            // the component is enabled again.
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
                    questRecord.SetSubQuestStateValue(this.stateHash, this.value.Value);
                }
            }
        }
    }
}
