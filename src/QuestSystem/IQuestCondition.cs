namespace Caravan.QuestSystem
{
	/// <summary>
	/// A condition that only quest transitions accept.
	/// </summary>
	public interface IQuestCondition
	{
	}
}
