/*
 * On state entry, stores the resolved element in result; this is the element parameter if set,
 * else the element found by id, possibly null.
 */
namespace Caravan.Shared.Actions.UI
{
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("UI/Get an UI Element by Id")]
    public class GetUIElementById : ElementAction
    {
        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        private ObjectParameter result;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            this.result.Value = this.Element;
        }
    }
}
