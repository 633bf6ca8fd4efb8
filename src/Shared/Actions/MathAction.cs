/*
 * Action that reads an Int or Float statemachine parameter, applies one operation with a float
 * argument in double precision and writes the result into a target parameter. Source and target
 * must have the same type, and that type must be Int or Float; otherwise nothing is written.
 */
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.QuestSystem;

using System;

using elbeRo.Statemachine;
using Parameter = elbeRo.Statemachine.ParameterAttribute;
using UnityEngine;

namespace Caravan.Shared.Actions
{
	[AddComponentMenu("Math/Math")]
	public class MathAction : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
	{
		public enum Operation
		{
			Add,
			Subtract,
			Multiply,
			Divide,
			Max,
			Min
		}

		[@Parameter(AllowedType=Parameter.Type.ParameterReference)]
		[SerializeField]
		private AbstractParameter source;

		[SerializeField]
		private Operation operation;

		[SerializeField]
		private FloatParameter argument;

		[@Parameter(AllowedType=Parameter.Type.ParameterReference)]
		[SerializeField]
		private AbstractParameter target;

		public override void OnStateEnter()
		{
			base.OnStateEnter();
			var type = source.Parameter.type;
			var targetType = target.Parameter.type;
			if(type == targetType)
			{
				if(type == ParameterType.Int || type == ParameterType.Float)
				{
					// Working in double keeps int sources exact before the operation.
					double result = 0;
					if(type == ParameterType.Int)
					{
						result = source.Parameter.IntValue;
					}
					else if(type == ParameterType.Float)
					{
						result = source.Parameter.FloatValue;
					}

					switch(operation)
					{
					case Operation.Add:
						result += argument;
						break;

					case Operation.Subtract:
						result -= argument;
						break;

					case Operation.Multiply:
						result *= argument;
						break;

					case Operation.Divide:
						// Division by zero follows double rules and gives infinity or NaN.
						result /= argument;
						break;

					// Max and Min keep the larger or smaller of the source value and the argument,
					// for example Max of 3 and 5 gives 5.
					case Operation.Max:
						result = Math.Max(argument, result);
						break;

					case Operation.Min:
						result = Math.Min(argument, result);
						break;

					default:
						break;
					}

					if(targetType == ParameterType.Int)
					{
						// The cast truncates toward zero: an Int source of 7 divided by 2 gives
						// 3.5, so 3 is stored.
						target.Parameter.IntValue = (int)result;
					}
					else if(targetType == ParameterType.Float)
					{
						target.Parameter.FloatValue = (float)result;
					}
				}
			}
		}
	}
}
