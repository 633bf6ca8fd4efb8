namespace Caravan.UI
{
	/// <summary>
	/// The UI's hotkeys, which can be turned off all together.
	/// </summary>
	public static class UIHotkey
	{
		public static bool HotkeysDisabled { get; private set; }

		public static void DisableHotkeys(bool disable)
		{
			HotkeysDisabled = disable;
		}
	}
}
