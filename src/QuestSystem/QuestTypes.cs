namespace Caravan.QuestSystem
{
	/// <summary>
	/// Where the player stands with a quest; only an open quest is accepted or denied.
	/// </summary>
	public enum QuestStatus
	{
		Open,
		Accepted,
		Denied,
		Failed,
		Succeeded,
	}

	/// <summary>
	/// The status saved with a sub-quest state.
	/// </summary>
	public enum SubQuestStateStatus
	{
	}
}
