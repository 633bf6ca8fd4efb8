using System;
using Caravan.GameTime;
using Caravan.Shared.Actions;
using Caravan.Shared.Actions.Time;
using elbeRo.Statemachine;
using UnityEngine;

namespace Caravan.Example
{
	/// <summary>
	/// The host's part: creates what the scene holds, builds a state machine from the game's
	/// actions, enters its state and prints what the actions produced.
	/// </summary>
	static class Program
	{
		static void Main()
		{
			var clock = new GameObject("GameTimeManager").AddComponent<GameTimeManager>();

			var controller = ScriptableObject.CreateInstance<StatemachineController>();
			var now = controller.AddParameter("now", ParameterType.Float);
			var hours = controller.AddParameter("hours", ParameterType.Int);
			var toMorning = controller.AddParameter("toMorning", ParameterType.Float);
			var state = controller.AddState("Evening");
			Set(state.AddAction<SetTime>(), "time", (FloatParameter)(20 * 60f));
			Set(state.AddAction<GetTime>(), "result", new FloatParameter { Parameter = now });
			Set(state.AddAction<GetTotalHours>(), "time", new FloatParameter { Parameter = now }, "result", new IntParameter { Parameter = hours });
			Set(state.AddAction<GetTimespanToDayPeriod>(), "result", new FloatParameter { Parameter = toMorning });
			Set(state.AddAction<MathAction>(), "source", new AbstractParameter { Parameter = hours }, "operation", MathAction.Operation.Multiply,
				"argument", (FloatParameter)60f, "target", new AbstractParameter { Parameter = hours });

			var machine = new GameObject("Statemachine").AddComponent<Statemachine>();
			machine.Controller = controller;
			machine.EnterState("Evening");

			Console.WriteLine("Clock: " + clock.Time + " (" + clock.Period + ")");
			Console.WriteLine("Minutes in whole hours: " + hours.IntValue);
			Console.WriteLine("Until morning: " + new CaravanTime(toMorning.FloatValue));
		}

		/// <summary>
		/// Sets serialized fields by name, as the inspector does.
		/// </summary>
		static void Set(object target, params object[] fields)
		{
			for (int i = 0; i < fields.Length; i += 2)
			{
				var type = target.GetType();
				System.Reflection.FieldInfo field = null;
				for (; field == null; type = type.BaseType)
				{
					field = type.GetField((string)fields[i], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
				}
				field.SetValue(target, fields[i + 1]);
			}
		}
	}
}
