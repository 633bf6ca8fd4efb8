/*
 * Wraps a float for saving; a plain float converts implicitly into a new FloatStat.
 */
using System;
using System.Runtime.Serialization;
using UnityEngine;

namespace Caravan.Buffs
{
	/// <summary>
	/// A saved float stat.
	/// </summary>
	[Serializable]
	[DataContract]
	public class FloatStat
	{
		[SerializeField, DataMember]
		float value;

		public static implicit operator FloatStat(float value)
		{
			return new FloatStat { value = value };
		}
	}
}
