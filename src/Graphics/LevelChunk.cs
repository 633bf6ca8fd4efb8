using UnityEngine;

namespace Caravan.Graphics
{
	/// <summary>
	/// A piece of a route's level.
	/// </summary>
	public class LevelChunk : MonoBehaviour
	{
	}
}
