using Caravan.Agent;

namespace Caravan.UI
{
	/// <summary>
	/// The HUD menu.
	/// </summary>
	public class UIHUD : UIMenuSingleton<UIHUD>
	{
		AgentRecord bannedDjinn;

		/// <summary>
		/// The djinn the HUD shows as banned.
		/// </summary>
		public AgentRecord BannedDjinn
		{
			get { return bannedDjinn; }
		}

		public void BannDjinn(AgentRecord agentRecord)
		{
			bannedDjinn = agentRecord;
		}
	}
}
