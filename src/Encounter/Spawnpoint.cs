using UnityEngine;

namespace Caravan.Encounter
{
	/// <summary>
	/// A place in an encounter where agents and caravans appear, found by its guid.
	/// </summary>
	public class Spawnpoint : MonoBehaviour
	{
		[SerializeField]
		string guid;

		/// <summary>
		/// Whether what appears here faces the other way.
		/// </summary>
		[SerializeField]
		bool flip;

		[SerializeField]
		float scale = 1f;

		internal string Guid { get { return guid; } }
		public bool Flip { get { return flip; } }
		public float Scale { get { return scale; } }
	}
}
