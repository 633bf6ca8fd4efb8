// Replacement of the elbeRo framework's state machines, written from how the game's actions use
// them. A controller asset holds named parameters and states; each state holds its actions. A
// running state machine enters a state by calling OnStateEnter on each of its actions in order and
// calls OnStateUpdated on each update.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace elbeRo.Statemachine
{
	public interface IStatemachine
	{
	}

	public interface IAction
	{
	}

	public interface IStatemachineAction
	{
	}

	/// <summary>
	/// A state of a controller. Its actions live on a GameObject of their own that stays inactive
	/// until a state machine runs the controller, so their fields are set before OnEnable.
	/// </summary>
	public class SerializedState
	{
		readonly GameObject holder;
		readonly List<SerializedAction> actions = new List<SerializedAction>();

		public SerializedState()
		{
			holder = new GameObject("State");
			holder.SetActive(false);
		}

		public SerializedState(string name) : this()
		{
			Name = name;
		}

		public string Name { get; internal set; }

		public IStatemachine ParentStatemachine { get; private set; }

		public IList<SerializedAction> Actions
		{
			get { return actions; }
		}

		public T AddAction<T>() where T : SerializedAction
		{
			var action = holder.AddComponent<T>();
			action.Parent = this;
			actions.Add(action);
			return action;
		}

		internal void Run(IStatemachine statemachine)
		{
			ParentStatemachine = statemachine;
			holder.SetActive(true);
		}
	}

	public class SerializedAction : MonoBehaviour
	{
		public SerializedState Parent { get; internal set; }

		protected virtual void OnEnable()
		{
		}

		public virtual void OnStateEnter()
		{
		}

		public virtual void OnStateUpdated()
		{
		}
	}

	public class SerializedTransition
	{
		/// <summary>
		/// The kinds of condition that the transition accepts.
		/// </summary>
		public virtual Type[] ConditionTypes
		{
			get { return new Type[] { typeof(Conditions.IStatemachineCondition) }; }
		}
	}

	public class StatemachineController : ScriptableObject
	{
		[SerializeField]
		List<SerializedParameter> parameters = new List<SerializedParameter>();

		readonly List<SerializedState> states = new List<SerializedState>();

		public SerializedParameter AddParameter(string name, ParameterType type)
		{
			var parameter = new SerializedParameter(name, type);
			parameters.Add(parameter);
			return parameter;
		}

		public SerializedParameter GetParameter(int hash)
		{
			return parameters.Find(p => p.hash == hash);
		}

		public SerializedState AddState(string name)
		{
			return AddState<SerializedState>(name);
		}

		/// <summary>
		/// Adds a state of a kind of its own, such as a quest state.
		/// </summary>
		public T AddState<T>(string name) where T : SerializedState, new()
		{
			var state = new T { Name = name };
			states.Add(state);
			return state;
		}

		public SerializedState GetState(string name)
		{
			return states.Find(s => s.Name == name);
		}

		public IEnumerable<SerializedState> States
		{
			get { return states; }
		}

		/// <summary>
		/// Sets the trigger parameter with that hash; other parameters are left alone.
		/// </summary>
		public void SetTrigger(int hash)
		{
			SerializedParameter parameter = GetParameter(hash);
			if (parameter && parameter.type == ParameterType.Trigger)
			{
				parameter.Value = true;
			}
		}
	}

	/// <summary>
	/// A running state machine: the component that runs its controller.
	/// </summary>
	public class Statemachine : MonoBehaviour, IStatemachine
	{
		[SerializeField]
		StatemachineController controller;

		public StatemachineController Controller
		{
			get { return controller; }
			set
			{
				controller = value;
				foreach (SerializedState state in controller.States)
				{
					state.Run(this);
				}
			}
		}

		SerializedState currentState;

		public virtual void EnterState(string name)
		{
			currentState = controller.GetState(name);
			foreach (SerializedAction action in currentState.Actions)
			{
				action.OnStateEnter();
			}
		}

		void Update()
		{
			if (currentState != null)
			{
				foreach (SerializedAction action in currentState.Actions)
				{
					action.OnStateUpdated();
				}
			}
		}
	}
}

namespace elbeRo.Statemachine.Conditions
{
	public interface IStatemachineCondition
	{
	}
}
