/*
 * Obsolete encounter actions that resolve an Animator on state entry and then drive one of its
 * parameters, plus an action holding effect-prefab settings. AnimatorAction caches the animator
 * and the hash of the configured parameter name in OnStateEnter. The subclasses AnimatorSetBool
 * and AnimatorSetTrigger call the base first, so both fields are filled before they use them.
 * Every class is hidden from the component menu and marked obsolete as an error, so any code that
 * references them fails to compile.
 */
using UnityEngine;
using Caravan.Encounter;
using Caravan.DialogSystem;
using elbeRo.Statemachine;
using Caravan.QuestSystem;
using Caravan.Shared.Actions.Encounter;

namespace Caravan.DialogSystem.Actions.Encounter.Effect
{
    [AddComponentMenu(""), System.Obsolete("Do not use this anymore", true)]
    public class AnimatorAction : EncounterAction
    {
        [SerializeField]
        private StringParameter parameterName;

        protected Animator animator;
        /// <summary>
        /// Holds -1 until a non-empty name is hashed; an empty name on a later entry leaves the
        /// earlier value in place.
        /// </summary>
        protected int parameterNameHash = -1;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            animator = GetAnimator();

            if (!string.IsNullOrEmpty(parameterName))
            {
                parameterNameHash = Animator.StringToHash(parameterName);
            }
        }

        protected Animator GetAnimator()
        {
            return null;
        }
    }

    [AddComponentMenu(""), System.Obsolete("Do not use this anymore", true)]
    public class AnimatorSetBool : AnimatorAction
    {
        [SerializeField]
        private BoolParameter value = true;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            // The call is skipped when no animator was resolved; Unity's boolean conversion also
            // treats a destroyed Animator as absent.
            if (animator)
            {
                animator.SetBool(parameterNameHash, value);
            }
        }
    }

    [AddComponentMenu(""), System.Obsolete("Do not use this anymore", true)]
    public class AnimatorSetTrigger : AnimatorAction
    {
        public override void OnStateEnter()
        {
            base.OnStateEnter();

            if (animator)
            {
                animator.SetTrigger(parameterNameHash);
            }
        }
    }

    [AddComponentMenu(""), System.Obsolete("Do not use this anymore", true)]
    public class PrefabAction : EncounterAction
    {
        [SerializeField]
        private GameObjectParameter effectPrefab;

        [SerializeField]
        private BoolParameter spawn;

        [SerializeField]
        private BoolParameter destroy;

        [SerializeField]
        private BoolParameter stopParticleSystem;

        [SerializeField]
        private StringParameter messageToSend;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            if (LocalPlayer.Instance.CaravanController.CurrentEncounterRecord != null)
            {
            }
        }
    }
}
