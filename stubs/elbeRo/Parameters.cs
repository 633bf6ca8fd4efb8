// Replacement of the elbeRo framework's parameters. A SerializedParameter is a named, typed value
// of a state machine; a value parameter on an action holds a constant, or refers to such a
// parameter and then reads and writes through it.
using System;
using elbeRo.Graphs;
using UnityEngine;

namespace elbeRo.Statemachine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class ParameterAttribute : Attribute
	{
		public enum Type
		{
			All,
			ParameterReference,
		}

		public Type AllowedType { get; set; }

		public System.Type ClassType { get; set; }
	}

	public enum ParameterType
	{
		Int,
		Float,
		Bool,
		Trigger,
		String,
		Object,
		GameObject,
		Instance,
		Vector2,
		Vector3,
		Color,
		Quaternion,
	}

	public class SerializedParameter : UnityEngine.Object
	{
		public int hash;
		public ParameterType type;

		public SerializedParameter(string name, ParameterType type)
		{
			this.name = name;
			this.hash = GraphUtilities.StringToHash(name);
			this.type = type;
		}

		/// <summary>
		/// The current value.
		/// </summary>
		public object Value { get; set; }

		public int IntValue
		{
			get { return Value is int i ? i : 0; }
			set { Value = value; }
		}

		public float FloatValue
		{
			get { return Value is float f ? f : 0f; }
			set { Value = value; }
		}
	}

	[Serializable]
	public class AbstractParameter
	{
		[SerializeField]
		SerializedParameter parameter;

		/// <summary>
		/// The referenced state-machine parameter, or null for a constant.
		/// </summary>
		public SerializedParameter Parameter
		{
			get { return parameter; }
			set { parameter = value; }
		}
	}

	[Serializable]
	public class ValueParameter<T> : AbstractParameter
	{
		[SerializeField]
		T value;

		public T Value
		{
			get { return Parameter ? (Parameter.Value is T t ? t : default(T)) : value; }
			set
			{
				if (Parameter)
				{
					Parameter.Value = value;
				}
				else
				{
					this.value = value;
				}
			}
		}

		public static implicit operator T(ValueParameter<T> parameter)
		{
			return parameter.Value;
		}
	}

	[Serializable]
	public class IntParameter : ValueParameter<int>
	{
		public static implicit operator IntParameter(int value)
		{
			return new IntParameter { Value = value };
		}
	}

	[Serializable]
	public class FloatParameter : ValueParameter<float>
	{
		public static implicit operator FloatParameter(float value)
		{
			return new FloatParameter { Value = value };
		}
	}

	[Serializable]
	public class BoolParameter : ValueParameter<bool>
	{
		public static implicit operator BoolParameter(bool value)
		{
			return new BoolParameter { Value = value };
		}
	}

	[Serializable]
	public class StringParameter : ValueParameter<string>
	{
	}

	[Serializable]
	public class ObjectParameter : ValueParameter<UnityEngine.Object>
	{
	}

	[Serializable]
	public class GameObjectParameter : ValueParameter<GameObject>
	{
	}

	[Serializable]
	public class InstanceParameter : ValueParameter<object>
	{
	}

	[Serializable]
	public class Vector2Parameter : ValueParameter<Vector2>
	{
	}

	[Serializable]
	public class Vector3Parameter : ValueParameter<Vector3>
	{
	}

	[Serializable]
	public class ColorParameter : ValueParameter<Color>
	{
	}

	[Serializable]
	public class QuaternionParameter : ValueParameter<Quaternion>
	{
	}
}
