using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Localized texts from the table in Resources/Localization: one object of key and text for each
/// language. A key the table does not hold gives the key itself.
/// </summary>
public class Localizer : AutoCreatedMonoBehaviourSingleton<Localizer>
{
	[SerializeField]
	string currentLanguage = "English";

	Dictionary<string, Dictionary<string, string>> table;

	public string CurrentLanguage
	{
		get { return currentLanguage; }
	}

	protected override void Awake()
	{
		base.Awake();
		TextAsset asset = Resources.Load<TextAsset>("Localization");
		table = asset ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(asset.text) : new Dictionary<string, Dictionary<string, string>>();
	}

	/// <summary>
	/// With args, the text is a format string for them.
	/// </summary>
	public static string Get(string key, object[] args = null)
	{
		Dictionary<string, string> texts;
		string text;
		if (!Instance.table.TryGetValue(Instance.currentLanguage, out texts) || !texts.TryGetValue(key, out text))
		{
			text = key;
		}
		return args == null ? text : string.Format(text, args);
	}
}
