/*
 * Opens the chapter message dialog with a localized headline, marker and text, together with a
 * voice-over clip chosen by the current language, and can tween it in.
 */
using UnityEngine;
using Caravan.UI.Dialogs;
using elbeRo;
using Caravan.QuestSystem;
using Caravan.Encounter;
using Caravan.DialogSystem;
using elbeRo.Statemachine;

namespace Caravan.Shared.Actions
{
    [AddComponentMenu("Dialog/Show Chapter Screen")]
    public class ShowChapterScreen : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
    {
        [SerializeField, LocalizedString, VerifyLocalizationAvailable]
        private string headline;

        [SerializeField, LocalizedString, VerifyLocalizationAvailable]
        private string marker;

        [SerializeField, LocalizedString, VerifyLocalizationAvailable]
        private string text;

        [SerializeField]
        private AudioObject voiceOverEnglish;

        [SerializeField]
        private AudioObject voiceOverGerman;

        [SerializeField]
        private bool tweenIn = true;

        public override void OnStateEnter()
        {
            base.OnStateEnter();
            // Only the exact language name "German" selects the German voice-over; every other
            // language, including an unknown one, gets the English clip.
            UIChapterMessageDialog.Instance.Show(headline, marker, text,
                                                 (AutoCreatedMonoBehaviourSingleton<Localizer>.Instance.CurrentLanguage == "German")
                                                 ? voiceOverGerman : voiceOverEnglish, tweenIn);
        }
    }
}
