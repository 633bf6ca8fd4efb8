namespace Caravan.Agent
{
	/// <summary>
	/// A live agent in the scene, linked to its record.
	/// </summary>
	public class AbstractAgent : CachedMonoBehaviour
	{
		public AgentRecord Record { get; internal set; }
	}
}
