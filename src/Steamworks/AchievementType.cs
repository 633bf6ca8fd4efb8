namespace Caravan.Steamworks
{
	/// <summary>
	/// The game's achievements on Steam; each is named there as in the enum.
	/// </summary>
	public enum AchievementType
	{
		FirstChapter,
		SecondChapter,
	}
}
