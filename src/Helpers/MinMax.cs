using System;
using UnityEngine;

/// <summary>
/// An int range.
/// </summary>
[Serializable]
public struct MinMaxInt
{
	[SerializeField]
	int min;

	[SerializeField]
	int max;

	public MinMaxInt(int min, int max)
	{
		this.min = min;
		this.max = max;
	}
}

/// <summary>
/// A float range.
/// </summary>
[Serializable]
public struct MinMaxFloat
{
	[SerializeField]
	float min;

	[SerializeField]
	float max;

	public MinMaxFloat(float min, float max)
	{
		this.min = min;
		this.max = max;
	}
}
