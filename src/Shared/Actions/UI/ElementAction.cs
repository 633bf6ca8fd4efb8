/*
 * Base for UI actions that target one UI element. The element comes either from the element
 * parameter or from a lookup by id, which runs on each state entry.
 */
namespace Caravan.Shared.Actions.UI
{
    using global::Caravan.UI;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("")]
    public class ElementAction : UIAction
    {
        [HideInInspector]
        [SerializeField]
        private string id;

        [HideInInspector]
        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference, ClassType = typeof(UIElementId))]
        private ObjectParameter element;

        private UIElementId internalElement;

        protected UIElementId Element
        {
            get
            {
                UIElementId elementId = this.element.Value as UIElementId;
                // A set element parameter takes priority over the element found by id; before the
                // first entry the id lookup has not run, so only the parameter can supply one.
                return elementId ? elementId : this.internalElement;
            }
        }

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            // Subclasses call base.OnStateEnter first, so this lookup has run before they read
            // Element.
            this.internalElement = UIElementId.FindElement(this.id);
        }
    }
}
