/*
 * Encounter action that sets the alternative-icon flag on the current encounter record when it is
 * a marker record. Any other kind of record is left unchanged.
 */
using Caravan.Encounter;

using Parameter = elbeRo.Statemachine.ParameterAttribute;

using UnityEngine;

namespace Caravan.Shared.Actions.Encounter
{
	[AddComponentMenu("Encounter/Set Alternative Icon")]
	public class SetAlternativeIcon : EncounterAction
	{
		[SerializeField]
		private bool useAlternativeIcon;
		public override void OnStateEnter()
		{
			base.OnStateEnter();
			var record = GetEncounterRecord() as MarkerRecord;
			if(record != null)
			{
				record.UseAlternativeIcon = useAlternativeIcon;
			}
		}
	}
}
