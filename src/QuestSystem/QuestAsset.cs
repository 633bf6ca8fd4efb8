using System;
using elbeRo.Statemachine;
using UnityEngine;

namespace Caravan.QuestSystem
{
	/// <summary>
	/// A quest: the controller of a quest state machine.
	/// </summary>
	public class QuestAsset : StatemachineController
	{
		[SerializeField]
		string id = Guid.NewGuid().ToString();

		/// <summary>
		/// The key of the quest's record in the player's records.
		/// </summary>
		public string Id
		{
			get { return id; }
		}

		/// <summary>
		/// Creates the quest record if it does not exist yet.
		/// </summary>
		public QuestRecord CreateOrLoadRecord()
		{
			return QuestUtility.CreateOrLoadRecord(this);
		}
	}
}
