using System;

namespace Caravan.Agent
{
	/// <summary>
	/// How a spawned agent moves.
	/// </summary>
	[Flags]
	public enum AgentFlag
	{
		Gravity = 1,
		Steering = 2,
	}
}
