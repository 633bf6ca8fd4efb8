using System;

namespace Caravan.Agent
{
	[Flags]
	public enum AgentBehaviourType
	{
		Hero = 1,
		Auxiliary = 2,
		Animal = 4,
		All = Hero | Auxiliary | Animal,
	}

	/// <summary>
	/// Whom a target selection picks.
	/// </summary>
	public enum AgentTarget
	{
		DialogSpeaker,
	}

	public enum CauseOfDeath
	{
		Unknown,
		Combat,
	}
}
