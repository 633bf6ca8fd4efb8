namespace Caravan.QuestSystem
{
	/// <summary>
	/// An action that quest state machines accept.
	/// </summary>
	public interface IQuestAction
	{
	}
}
