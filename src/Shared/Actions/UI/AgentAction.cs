/*
 * Base for UI actions that work on one agent. GetAgentRecord resolves the record in one of two
 * ways: it takes it directly from the agentRecord instance parameter, or it has AgentUtility
 * select one from target, an optional owning state machine and the agent asset parameter.
 */
namespace Caravan.Shared.Actions.UI
{
    using global::Caravan.Agent;
    using elbeRo.Statemachine;
    using UnityEngine;

    [AddComponentMenu("")]
    public class AgentAction : UIAction
    {
        [Parameter(AllowedType = ParameterAttribute.Type.All, ClassType = typeof(AgentSettings))]
        [SerializeField]
        protected ObjectParameter agent;

        [SerializeField]
        private bool useRecordInstance = false;
        
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference)]
        [SerializeField]
        protected InstanceParameter agentRecord;

        [SerializeField]
        private AgentTarget target = AgentTarget.DialogSpeaker;

        [SerializeField]
        private bool self = true;

        protected AgentRecord GetAgentRecord()
        {
            AgentRecord agentRecord;
            // With useRecordInstance set, the instance parameter is used as is; a value that is
            // not an AgentRecord yields null.
            if (this.useRecordInstance)
            {
                agentRecord = this.agentRecord.Value as AgentRecord;
            }
            else
            {
                IStatemachine parentStatemachine;
                if (this.self)
                {
                    parentStatemachine = this.Parent.ParentStatemachine;
                }
                else
                {
                    // Without self, no state machine is passed, so the selection rests only on
                    // target and the agent parameter.
                    parentStatemachine = null;
                }

                agentRecord = AgentUtility.SelectTarget(this.target, parentStatemachine, this.agent.Value);
            }

            return agentRecord;
        }
    }
}
