namespace Caravan.UI.Dialogs
{
	/// <summary>
	/// The chapter screen: a headline, a marker line and a text, with a voice-over. It is visible
	/// while its GameObject is active.
	/// </summary>
	public class UIChapterMessageDialog : UIMenuSingleton<UIChapterMessageDialog>
	{
		public string Headline { get; private set; }

		public string Marker { get; private set; }

		public string Text { get; private set; }

		/// <summary>
		/// The voice-over playing with the screen.
		/// </summary>
		public AudioObject VoiceOver { get; private set; }

		/// <summary>
		/// The texts are localization keys. tweenIn lets the screen slide in, which nothing draws here.
		/// </summary>
		public void Show(string headline, string marker, string text, AudioObject voiceOver, bool tweenIn)
		{
			Headline = Localizer.Get(headline);
			Marker = Localizer.Get(marker);
			Text = Localizer.Get(text);
			VoiceOver = voiceOver;
			gameObject.SetActive(true);
		}
	}
}
