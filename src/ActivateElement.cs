/*
 * Component that adds no behavior of its own; Awake only calls the base Awake.
 */
namespace Caravan
{
    using UnityEngine;

    [AddComponentMenu("Caravan/ActivateElement")]
    public class ActivateElement : CachedMonoBehaviour
    {
        protected override void Awake()
        {
            base.Awake();
        }
    }
}
