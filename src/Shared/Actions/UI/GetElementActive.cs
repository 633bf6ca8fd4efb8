/*
 * Reads whether the target element's game object is itself active (activeSelf, which ignores
 * parent objects) into result on entry. With everyFrame set, it reads again on each update.
 */
namespace Caravan.Shared.Actions.UI
{
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("UI/Get Element Active")]
    public class GetElementActive : ElementAction
    {
        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private BoolParameter result;
        
        [SerializeField]
        private bool everyFrame;

        private GameObject cachedElement;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            // Cleared first, so when no element is found this entry, updates stop reading the
            // previous entry's object and result keeps its old value.
            this.cachedElement = null;
            if (this.Element)
            {
                this.cachedElement = this.Element.cachedGameObject;

                this.result.Value = this.cachedElement.activeSelf;
            }
        }

        public override void OnStateUpdated()
        {
            base.OnStateUpdated();

            if (this.everyFrame && this.cachedElement)
            {
                this.result.Value = this.cachedElement.activeSelf;
            }
        }
    }
}
