namespace Caravan.Shared.Actions.Quest
{
    using global::Caravan.DialogSystem;
    using global::Caravan.Encounter;
    using global::Caravan.QuestSystem;
    using elbeRo.Statemachine;
    using UnityEngine;

    /// <summary>
    /// The empty menu path hides this base class from the add-component menu. It works in dialog,
    /// encounter and quest state machines.
    /// </summary>
    [AddComponentMenu("")]
    public class QuestAction : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
    {
        [SerializeField]
        private bool self;

        [Parameter(AllowedType = ParameterAttribute.Type.All, ClassType = typeof(QuestAsset))]
        [SerializeField]
        protected ObjectParameter quest;

        public QuestAsset Quest
        {
            get
            {
                // With self set, the quest is the controller of the owning quest state machine.
                // Otherwise the quest parameter is used. Outside a quest state machine, self gives no
                // quest.
                return this.self ? (this.Parent.ParentStatemachine is QuestStatemachine statemachine ? statemachine.Controller as QuestAsset : null) : this.quest.Value as QuestAsset;
            }
        }
    }
}
