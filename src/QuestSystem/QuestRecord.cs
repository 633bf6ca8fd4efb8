using System;
using System.Runtime.Serialization;

namespace Caravan.QuestSystem
{
	/// <summary>
	/// Saved state of one quest.
	/// </summary>
	[Serializable]
	[DataContract]
	public class QuestRecord : ParameterRecord
	{
	}
}
