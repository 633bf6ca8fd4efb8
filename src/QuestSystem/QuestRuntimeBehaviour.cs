using UnityEngine;

namespace Caravan.QuestSystem
{
	/// <summary>
	/// The scene object of a quest in play.
	/// </summary>
	public class QuestRuntimeBehaviour : MonoBehaviour
	{
		public QuestRuntime Runtime { get; internal set; }
	}
}
