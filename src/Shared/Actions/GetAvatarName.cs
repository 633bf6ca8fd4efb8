/*
 * Player action that walks from the local player's record to its caravan's avatar and stores the
 * avatar's localized name in a referenced string parameter.
 */
using elbeRo.Statemachine;
using Parameter = elbeRo.Statemachine.ParameterAttribute;

using UnityEngine;

namespace Caravan.Shared.Actions
{
	[AddComponentMenu("Player/Get Avatar Name")]
	public class GetAvatarName : PlayerAction
	{
		[SerializeField]
		[@Parameter(AllowedType=ParameterAttribute.Type.ParameterReference)]
		private StringParameter store;
		public override void OnStateEnter()
		{
			base.OnStateEnter();
			store.Value = LocalPlayer.Instance.Record.GetCaravan().GetAvatar().GetLocalizedAgentName();
		}
	}
}
