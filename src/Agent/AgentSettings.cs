using UnityEngine;

namespace Caravan.Agent
{
	/// <summary>
	/// The asset that describes an agent.
	/// </summary>
	public class AgentSettings : ScriptableObject
	{
	}
}
