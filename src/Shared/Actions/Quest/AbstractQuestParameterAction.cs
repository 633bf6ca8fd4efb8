/*
 * Base for actions that read or write one quest parameter. On state entry, when the parameter
 * tests true, it loads or creates the quest's record and passes it to the subclass's
 * PerformAction. The record is kept in a field. With everyFrame set, each state update calls
 * PerformAction again on that kept record, so the record is resolved only on entry.
 */
namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("")]
    public abstract class AbstractQuestParameterAction : QuestAction
    {
        [HideInInspector]
        [SerializeField]
        protected SerializedParameter parameter;

        [SerializeField]
        private bool everyFrame;

        private QuestRecord questRecord;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            if (this.parameter)
            {
                this.questRecord = QuestUtility.CreateOrLoadRecord(this.Quest);

                if (this.questRecord != null)
                {
                    this.PerformAction(this.questRecord);
                }
            }
        }

        public override void OnStateUpdated()
        {
            base.OnStateUpdated();

            // A null record, from a failed load or before any entry has loaded one, skips the
            // update.
            if (this.everyFrame && this.questRecord != null)
            {
                this.PerformAction(this.questRecord);
            }
        }

        protected abstract void PerformAction(QuestRecord questRecord);
    }
}
