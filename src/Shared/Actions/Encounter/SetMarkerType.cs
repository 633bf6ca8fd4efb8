/*
 * Encounter action that changes the marker type of a marker record. It either clears the override
 * back to the default or sets a fixed type. Records that are not marker records are ignored.
 */
using Caravan.Encounter;

using elbeRo;

using Parameter = elbeRo.Statemachine.ParameterAttribute;

using UnityEngine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Set Marker Type")]
	public class SetMarkerType : EncounterAction
	{
		[SerializeField]
		private bool resetToDefault;
		[SerializeField]
		[HideIf("resetToDefault", true)]
		private MarkerType type;
		public override void OnStateEnter()
		{
			base.OnStateEnter();
			var record = GetEncounterRecord() as MarkerRecord;
			if(record != null)
			{
				if(resetToDefault)
				{
					record.ResetMarkerTypeOverride();
				}
				else
				{
					record.MarkerType = type;
				}
			}
		}
	}
}
