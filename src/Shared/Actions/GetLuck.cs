/*
 * Player action that stores the luck value of the local player's record in a referenced int
 * parameter when its state is entered.
 */
using UnityEngine;

using elbeRo.Statemachine;
using Parameter = elbeRo.Statemachine.ParameterAttribute;

namespace Caravan.Shared.Actions
{
	[AddComponentMenu("Player/Get Luck")]
	public class GetLuck : PlayerAction
	{
		[SerializeField]
		[@Parameter(AllowedType=Parameter.Type.ParameterReference)]
		private IntParameter result = 0;

		public override void OnStateEnter()
		{
			base.OnStateEnter();
			result.Value = LocalPlayer.Instance.Record.Luck;
		}
	}
}
