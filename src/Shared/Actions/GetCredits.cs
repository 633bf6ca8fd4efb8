/*
 * Player action that copies the credits held in the local player's record into a referenced int
 * parameter each time its state is entered.
 */
using elbeRo.Statemachine;
using Parameter = elbeRo.Statemachine.ParameterAttribute;

using UnityEngine;

namespace Caravan.Shared.Actions
{
	[AddComponentMenu("Player/Get Credits")]
	public class GetCredits : PlayerAction
	{
		[SerializeField]
		[@Parameter(AllowedType=ParameterAttribute.Type.ParameterReference)]
		private IntParameter store = 0;
		public override void OnStateEnter()
		{
			base.OnStateEnter();
			store.Value = LocalPlayer.Instance.Record.Credits;
		}
	}
}
