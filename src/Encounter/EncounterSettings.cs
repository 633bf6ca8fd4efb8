using System.Collections.Generic;
using Caravan.QuestSystem;
using Caravan.WorldMap;
using UnityEngine;

namespace Caravan.Encounter
{
	/// <summary>
	/// An encounter on the world map.
	/// </summary>
	public class EncounterSettings : MapElementBase
	{
		[SerializeField, LocalizedString]
		string encounterName;

		/// <summary>
		/// The state machine that runs while the encounter is live.
		/// </summary>
		[SerializeField]
		EncounterStatemachineController statemachine;

		[SerializeField]
		List<InteractablePointSettings> interactablePoints = new List<InteractablePointSettings>();

		/// <summary>
		/// The quest this encounter belongs to, if any.
		/// </summary>
		[SerializeField]
		QuestAsset quest;

		public string EncounterName { get { return encounterName; } }
		public EncounterStatemachineController Statemachine { get { return statemachine; } }
		public List<InteractablePointSettings> InteractablePoints { get { return interactablePoints; } }
		public QuestAsset Quest { get { return quest; } }
	}
}
