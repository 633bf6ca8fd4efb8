using System;
using System.Runtime.Serialization;

namespace Caravan.Encounter
{
	/// <summary>
	/// Saved state of one encounter.
	/// </summary>
	[Serializable]
	[DataContract]
	public class EncounterRecord : ParameterRecord
	{
	}
}
