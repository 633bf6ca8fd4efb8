/*
 * Player action that asks the local player to remove the configured credits and stores the
 * returned success flag in a referenced bool parameter.
 */
using UnityEngine;

using elbeRo.Statemachine;
using Parameter = elbeRo.Statemachine.ParameterAttribute;

namespace Caravan.Shared.Actions
{
	[AddComponentMenu("Player/Remove Credits")]
	public class RemoveCredits : PlayerAction
	{
		[SerializeField]
		[@Parameter(AllowedType=Parameter.Type.ParameterReference)]
		private BoolParameter result;
		[SerializeField]
		private IntParameter credits = 0;

		public override void OnStateEnter()
		{
			base.OnStateEnter();
			result.Value = LocalPlayer.Instance.RemoveCredits(credits.Value);
		}
	}
}
