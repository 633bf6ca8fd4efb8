namespace Caravan.Encounter
{
	/// <summary>
	/// A live marker in the scene, where a route starts.
	/// </summary>
	public class MarkerEncounter : AbstractEncounter
	{
		public MarkerRecord MarkerRecord
		{
			get { return Record as MarkerRecord; }
		}

		/// <summary>
		/// A reached marker shows on the world map from then on.
		/// </summary>
		public void OnEncounterReached()
		{
			Record.IsActive = true;
		}
	}
}
