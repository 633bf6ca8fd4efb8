using Caravan.QuestSystem;

namespace Caravan.Encounter
{
	public static class EncounterUtility
	{
		/// <summary>
		/// Only unique encounters reuse a saved record; others get a new record on every call. A
		/// marker's record is a MarkerRecord.
		/// </summary>
		public static EncounterRecord CreateOrLoadRecord(EncounterSettings settings)
		{
			WorldRecord world = LocalPlayer.Instance.Record.WorldRecord;
			EncounterRecord record = settings.Unique ? world.FindEncounter(r => r.Settings == settings) : null;
			if (record == null)
			{
				record = settings is MarkerSettings ? new MarkerRecord((MarkerSettings)settings) : new EncounterRecord(settings);
				world.AddEncounter(record);
			}
			return record;
		}

		/// <summary>
		/// The player's newest record of the encounter, or with target Quest of the encounter that
		/// belongs to the quest. Null when that asset is null or has no record; nothing is created.
		/// </summary>
		public static EncounterRecord GetEncounterRecord(EncounterTarget target, QuestAsset quest, EncounterSettings encounter)
		{
			WorldRecord world = LocalPlayer.Instance.Record.WorldRecord;
			if (target == EncounterTarget.Quest)
			{
				return quest ? world.FindEncounter(r => r.Settings && r.Settings.Quest == quest) : null;
			}
			return encounter ? world.FindEncounter(r => r.Settings == encounter) : null;
		}
	}
}
