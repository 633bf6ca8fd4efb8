/*
 * On state entry, resolves the agent record through GetAgentRecord and passes it to the HUD's
 * BannDjinn; when no record is found, the call is skipped.
 */
namespace Caravan.Shared.Actions.UI
{
    using global::Caravan.Agent;
    using global::Caravan.UI;
    using UnityEngine;

    [AddComponentMenu("UI/Bann Djinn")]
    public class BannDjinn : AgentAction
    {
        [SerializeField]
        private bool highlight = true;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            AgentRecord agentRecord = this.GetAgentRecord();

            if (agentRecord)
            {
                UIMenuSingleton<UIHUD>.Instance.BannDjinn(agentRecord);
            }
        }
    }
}
