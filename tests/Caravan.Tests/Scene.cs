using System.Reflection;
using Caravan.GameTime;
using elbeRo.Statemachine;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Caravan.Tests
{
	/// <summary>
	/// Does the host's part, as Unity's editor and scene would: a game clock, and one state machine
	/// with the state "s" whose actions a test adds, sets up and enters.
	/// </summary>
	public class Scene
	{
		public readonly GameTimeManager Clock = new GameObject("Clock").AddComponent<GameTimeManager>();
		public readonly StatemachineController Controller;
		public Statemachine Machine;

		public Scene() : this(ScriptableObject.CreateInstance<StatemachineController>())
		{
		}

		public Scene(StatemachineController controller)
		{
			Controller = controller;
			Controller.AddState("s");
		}

		/// <summary>
		/// Sets serialized fields by name, as the inspector does.
		/// </summary>
		public static T Set<T>(T target, params (string name, object value)[] fields)
		{
			foreach (var (name, value) in fields)
			{
				FieldInfo field = null;
				for (var t = target.GetType(); field == null; t = t.BaseType)
				{
					field = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				}
				field.SetValue(target, value);
			}
			return target;
		}

		public SerializedParameter Param(string name, ParameterType type, object value = null)
		{
			var parameter = Controller.AddParameter(name, type);
			parameter.Value = value;
			return parameter;
		}

		/// <summary>
		/// A value parameter that refers to the state-machine parameter.
		/// </summary>
		public static T Ref<T>(SerializedParameter parameter) where T : AbstractParameter, new()
		{
			return new T { Parameter = parameter };
		}

		public T Action<T>(params (string name, object value)[] fields) where T : SerializedAction
		{
			return Set(Controller.GetState("s").AddAction<T>(), fields);
		}

		public void Enter<TMachine>() where TMachine : Statemachine
		{
			if (!Machine)
			{
				Machine = new GameObject("Machine").AddComponent<TMachine>();
				Machine.Controller = Controller;
			}
			Machine.EnterState("s");
		}

		public void Enter()
		{
			Enter<Statemachine>();
		}

		public void Update()
		{
			Machine.SendMessage("Update");
		}
	}
}
