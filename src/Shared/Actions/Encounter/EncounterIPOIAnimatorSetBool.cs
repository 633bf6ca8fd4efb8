/*
 * Obsolete action that sets a bool on an Animator when the state is entered during an encounter.
 * The parameter name is hashed once in OnEnable. OnStateEnter looks up the animator only while the
 * player has a current encounter record. The class is hidden from the component menu and marked
 * obsolete as an error, so referencing it fails to compile.
 */
using UnityEngine;
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.Agent;
using Caravan.Location;
using Caravan.QuestSystem;
using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Encounter
{
    [AddComponentMenu(""), System.Obsolete("Do not use this anymore", true)]
    public class EncounterIPOIAnimatorSetBool : EncounterAction
    {
        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.All, ClassType = typeof(AgentSettings))]
        private ObjectParameter agent;

        [SerializeField]
        private StringParameter animBoolParameterName;
        private int animationBoolParameterHash;

        [SerializeField]
        private BoolParameter value = true;

        protected override void OnEnable()
        {
            base.OnEnable();

            // The hash is computed in OnEnable, so a name changed later is not picked up until the
            // component is enabled again.
            if (!string.IsNullOrEmpty(animBoolParameterName.Value))
            {
                animationBoolParameterHash = Animator.StringToHash(animBoolParameterName.Value);
            }
            else
            {
                // -1 marks an empty parameter name.
                animationBoolParameterHash = -1;
            }
        }

        public override void OnStateEnter()
        {
            if (LocalPlayer.Instance.CaravanController.CurrentEncounterRecord != null)
            {
                // The lookup walks the current encounter's interactable points only when an
                // encounter instance exists.
                Animator animator = GetAnimator();
                if (animator != null)
                {
                    animator.SetBool(animationBoolParameterHash, value);
                }
            }
        }

        private Animator GetAnimator()
        {
            AbstractEncounter encounterInstance = LocalPlayer.Instance.CaravanController.CurrentEncounter;
            if (encounterInstance)
            {
                foreach (var ipoi in encounterInstance.InteractablePoints)
                {
                }
            }

            return null;
        }
    }
}
