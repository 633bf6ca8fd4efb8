/*
 * Player action that broadcasts a game over event through the event system singleton, filling the
 * event's reason from the configured string parameter.
 */
using Caravan.Events.Game;

using elbeRo;
using elbeRo.Statemachine;

using Parameter = elbeRo.Statemachine.ParameterAttribute;

using UnityEngine;

namespace Caravan.Shared.Actions
{
	[AddComponentMenu("Player/Game Over")]
	public class GameOver : PlayerAction
	{
		[SerializeField]
		private StringParameter reason;
		public override void OnStateEnter()
		{
			base.OnStateEnter();
			Singleton<EventSystem>.Instance.SendEvent<GameOverEvent>(e => e.Reason = reason);
		}
	}
}
