using UnityEngine;

namespace Caravan.Agent
{
	/// <summary>
	/// The asset that describes a caravan.
	/// </summary>
	public class CaravanAsset : ScriptableObject
	{
	}
}
