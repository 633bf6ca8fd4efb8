using Caravan.Agent;
using Caravan.Encounter;
using UnityEngine;

namespace Caravan
{
	/// <summary>
	/// A caravan in the scene, linked to its record.
	/// </summary>
	public class CaravanController : MonoBehaviour
	{
		CaravanRecord record;
		EncounterRecord currentEncounterRecord;

		public CaravanRecord Record
		{
			get { return record; }
			internal set
			{
				record = value;
				record.Controller = this;
			}
		}

		/// <summary>
		/// The encounter the caravan is in, or null.
		/// </summary>
		public EncounterRecord CurrentEncounterRecord
		{
			get { return currentEncounterRecord; }
		}

		/// <summary>
		/// The live encounter the caravan is in, or null.
		/// </summary>
		public AbstractEncounter CurrentEncounter
		{
			get { return currentEncounterRecord ? currentEncounterRecord.Encounter : null; }
		}

		public void EnterEncounter(EncounterRecord encounterRecord)
		{
			currentEncounterRecord = encounterRecord;
		}

		/// <summary>
		/// The caravan moves out of the encounter's area, so it is no longer in that encounter.
		/// </summary>
		public void LeaveEncounterDeadZone(EncounterRecord encounterRecord)
		{
			if (currentEncounterRecord == encounterRecord)
			{
				currentEncounterRecord = null;
			}
		}

		public void Warp(Vector3 position)
		{
			transform.position = position;
		}

		/// <summary>
		/// Places the caravan in the scene. The stand-in engine draws nothing and has no physics,
		/// so flip, onTrack and flags change nothing here.
		/// </summary>
		public void SpawnCaravan(Vector3 position, bool flip, bool onTrack, AgentFlag flags)
		{
			transform.position = position;
		}
	}
}
