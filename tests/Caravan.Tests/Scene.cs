using System.Linq;
using System.Reflection;
using Caravan.Agent;
using Caravan.GameTime;
using Caravan.ItemSystem;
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
		public readonly LocalPlayer Player = new GameObject("Player").AddComponent<LocalPlayer>();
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

		public static object Get(object target, string name)
		{
			for (var t = target.GetType(); ; t = t.BaseType)
			{
				var field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null) return field.GetValue(target);
			}
		}

		public static T Asset<T>(params (string name, object value)[] fields) where T : ScriptableObject
		{
			return Set(ScriptableObject.CreateInstance<T>(), fields);
		}

		public static AgentSettings Agent(AgentBehaviourType type, params (string name, object value)[] fields)
		{
			return Set(Asset<AgentSettings>(fields), ("behaviourType", type));
		}

		/// <summary>
		/// A caravan of the player made from an asset with these agents and items.
		/// </summary>
		public CaravanRecord Caravan(params Object[] contents)
		{
			var asset = Asset<CaravanAsset>(("agents", contents.OfType<AgentSettings>().ToList()), ("items", contents.OfType<Item>().ToList()), ("waterSupply", 20));
			return Player.Record.CaravanRecord = new CaravanRecord(asset);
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
