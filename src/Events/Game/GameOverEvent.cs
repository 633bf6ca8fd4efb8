namespace Caravan.Events.Game
{
	/// <summary>
	/// Sent when the game is over.
	/// </summary>
	public class GameOverEvent
	{
		public string Reason { get; set; }
	}
}
