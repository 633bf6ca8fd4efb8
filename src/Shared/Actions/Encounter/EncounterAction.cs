/*
 * Base for actions that work on an encounter record inside dialogs, encounter statemachines and
 * quests. Subclasses call GetEncounterRecord, which hands the target, a quest and an encounter to
 * EncounterUtility to find the record.
 */
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.QuestSystem;
using elbeRo.Statemachine;
using UnityEngine;
using Caravan.Agent;
using Caravan.Location;
using Caravan.Graphics;
using System.Linq;

namespace Caravan.Shared.Actions.Encounter
{
    [AddComponentMenu("")]
    public class EncounterAction : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
    {
        [SerializeField]
        private EncounterTarget target;

        [SerializeField]
        private bool self;

        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.All, ClassType = typeof(EncounterSettings))]
        protected ObjectParameter encounter;

        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.All, ClassType = typeof(QuestAsset))]
        private ObjectParameter quest;

        /// <summary>
        /// Null when the encounter parameter holds no EncounterSettings.
        /// </summary>
        protected EncounterSettings EncounterSettings { get { return encounter.Value as EncounterSettings; } }

        /// <summary>
        /// With self set, the quest and the encounter come from the statemachine that owns this
        /// action; each is null when the owner is not of that kind. Otherwise the configured quest
        /// and encounter parameters are used.
        /// </summary>
        protected virtual EncounterRecord GetEncounterRecord()
        {
            var questStatemachine = Parent.ParentStatemachine as QuestStatemachine;
            QuestAsset questAsset = questStatemachine ? questStatemachine.Controller as QuestAsset : null;

            var encounterStatemachine = Parent.ParentStatemachine as EncounterStatemachine;
            var encounterController = encounterStatemachine ? encounterStatemachine.Controller as EncounterStatemachineController : null;
            EncounterSettings encounterSettings = encounterController ? encounterController.Parent : null;

            return EncounterUtility.GetEncounterRecord(target, self ? questAsset : quest.Value as QuestAsset, self ? encounterSettings : encounter.Value as EncounterSettings);
        }
    }
}
