/*
 * Player action that adds the configured credits amount to the local player each time its state is
 * entered.
 */
using elbeRo.Statemachine;
using Parameter = elbeRo.Statemachine.ParameterAttribute;

using UnityEngine;

namespace Caravan.Shared.Actions
{
	[AddComponentMenu("Player/Add Credits")]
	public class AddCredits : PlayerAction
	{
		[SerializeField]
		private IntParameter credits = 0;

		public override void OnStateEnter()
		{
			base.OnStateEnter();
			LocalPlayer.Instance.AddCredits(credits);
		}
	}
}
