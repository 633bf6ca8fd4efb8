using UnityEngine;

namespace Caravan
{
	/// <summary>
	/// A caravan in the scene, linked to its record.
	/// </summary>
	public class CaravanController : MonoBehaviour
	{
		CaravanRecord record;

		public CaravanRecord Record
		{
			get { return record; }
			internal set
			{
				record = value;
				record.Controller = this;
			}
		}
	}
}
