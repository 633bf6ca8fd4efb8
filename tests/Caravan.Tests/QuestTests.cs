/*
 * Tests the quest actions, quest states and QuestUtility against a Scene built around one
 * QuestAsset per test. Actions either name the quest through an ObjectParameter or use self, which
 * under Enter<QuestStatemachine> resolves to the running quest. The quest's record holds the
 * status, giver, sub-quest values and parameters, which the tests read back with Scene.Get.
 * RoundTrip queues set and get pairs and defers its assertions into checks, which run only after
 * Enter has executed the actions.
 */
using System;
using System.Collections.Generic;
using Caravan.Agent;
using Caravan.QuestSystem;
using Caravan.Shared.Actions.Quest;
using elbeRo.Graphs;
using elbeRo.Statemachine;
using elbeRo.Statemachine.Conditions;
using UnityEngine;
using Xunit;

namespace Caravan.Tests
{
	public class QuestTests
	{
		/// <summary>
		/// A fresh quest asset for each test, since xUnit makes a new instance of the class per
		/// test.
		/// </summary>
		readonly QuestAsset quest = Scene.Asset<QuestAsset>();
		readonly Scene s;
		readonly List<Action> checks = new List<Action>();

		public QuestTests()
		{
			// C# field initializers cannot read another instance field, so the Scene that needs
			// this asset is built here.
			s = new Scene(quest);
		}

		static ObjectParameter Of(UnityEngine.Object value) => new ObjectParameter { Value = value };

		/// <summary>
		/// Reads the status field of the quest's record, creating the record if needed.
		/// </summary>
		static object Status(QuestAsset asset) => Scene.Get(QuestUtility.CreateOrLoadRecord(asset), "status");

		[Fact]
		public void AcceptQuestAcceptsOnceWithTheGiver()
		{
			var giver = Scene.Agent(AgentBehaviourType.Hero, ("unique", true));
			var first = s.Param("first", ParameterType.Bool);
			var second = s.Param("second", ParameterType.Bool);
			// The first accept, with a giver, succeeds, and the second fails because the quest is
			// already accepted; the stored giver is the same record CreateOrLoadAgentRecord
			// returns for the unique giver.
			s.Action<AcceptQuest>(("quest", Of(quest)), ("questGiver", Of(giver)), ("result", Scene.Ref<BoolParameter>(first)));
			s.Action<AcceptQuest>(("quest", Of(quest)), ("result", Scene.Ref<BoolParameter>(second)));
			s.Enter();
			Assert.Equal(true, first.Value);
			Assert.Equal(false, second.Value);
			Assert.Equal(QuestStatus.Accepted, Status(quest));
			Assert.Same(AgentUtility.CreateOrLoadAgentRecord(giver), Scene.Get(quest.CreateOrLoadRecord(), "questGiver"));
		}

		[Fact]
		public void DenyQuestDeniesAndADeniedQuestIsNotAccepted()
		{
			// The result is preset true, so false proves that the accept after the deny wrote its
			// failure.
			var accepted = s.Param("accepted", ParameterType.Bool, true);
			s.Action<DenyQuest>(("quest", Of(quest)));
			s.Action<AcceptQuest>(("quest", Of(quest)), ("result", Scene.Ref<BoolParameter>(accepted)));
			s.Enter();
			Assert.Equal(false, accepted.Value);
			Assert.Equal(QuestStatus.Denied, Status(quest));
		}

		[Fact]
		public void FailQuestAndSucceedQuestWithSelfEndTheQuestThroughItsRuntime()
		{
			var other = Scene.Asset<QuestAsset>();
			s.Action<FailQuest>(("quest", Of(other)));
			// FailQuest targets a different asset, while self makes SucceedQuest end the running
			// quest.
			s.Action<SucceedQuest>(("self", true));
			s.Enter<QuestStatemachine>();
			Assert.Equal(QuestStatus.Failed, Status(other));
			Assert.Equal(QuestStatus.Succeeded, Status(quest));
		}

		[Fact]
		public void EnteringASucceededQuestStateSucceedsTheQuest()
		{
			quest.AddState<SucceededQuestState>("done");
			// Entering the machine leaves the quest open; only entering the "done" state succeeds
			// it.
			s.Enter<QuestStatemachine>();
			Assert.Equal(QuestStatus.Open, Status(quest));
			s.Machine.EnterState("done");
			Assert.Equal(QuestStatus.Succeeded, Status(quest));
		}

		[Fact]
		public void SubQuestStateValuesAreSetAndIncreasedFromTheirDefault()
		{
			Scene.Set(quest.AddState<SubQuestState>("b"), ("default", 5));
			// Expected values: a ends at 3 after its set and an increase of 2, b starts from its
			// default 5 and reaches 7, and c has no state, starts at 0 and ends at 2.
			s.Action<SubQuestStateAction>(("quest", Of(quest)), ("subQuestState", "a"));
			foreach (var name in new[] { "a", "b", "c" })
			{
				s.Action<IncreaseSubQuestStateValue>(("quest", Of(quest)), ("subQuestState", name), ("increaseBy", (IntParameter)2));
			}
			s.Enter();
			var values = (List<SubQuestStateRecord>)Scene.Get(quest.CreateOrLoadRecord(), "subQuestStates");
			// Records are matched by the hash StringToHash gives for the state name.
			int Value(string name) => values.Find(v => v.subQuestStateUniqueHash == GraphUtilities.StringToHash(name)).value;
			Assert.Equal(new[] { 3, 7, 2 }, new[] { Value("a"), Value("b"), Value("c") });
		}

		void RoundTrip<TSet, TGet, TParam>(object value) where TSet : SerializedAction where TGet : SerializedAction where TParam : AbstractParameter, new()
		{
			// Parameters are named after the set action's type, so every call gets distinct names.
			string name = typeof(TSet).Name;
			var key = s.Param(name, ParameterType.Int);
			var result = s.Param(name + "Result", ParameterType.Int);
			s.Action<TSet>(("quest", Of(quest)), ("parameter", key), ("value", Scene.Ref<TParam>(s.Param(name + "Value", ParameterType.Int, value))));
			s.Action<TGet>(("quest", Of(quest)), ("parameter", key), ("result", Scene.Ref<TParam>(result)));
			// The result is written only when the scene is entered, so the assertion is stored and
			// run afterwards.
			checks.Add(() => Assert.Equal(value, result.Value));
		}

		[Fact]
		public void SetThenGetReturnsTheValueOfEveryType()
		{
			RoundTrip<SetBool, GetBool, BoolParameter>(true);
			RoundTrip<SetInt, GetInt, IntParameter>(4);
			RoundTrip<SetFloat, GetFloat, FloatParameter>(0.5f);
			RoundTrip<SetString, GetString, StringParameter>("well");
			RoundTrip<SetColor, GetColor, ColorParameter>(Color.red);
			RoundTrip<SetVector2, GetVector2, Vector2Parameter>(new Vector2(1, 2));
			RoundTrip<SetVector3, GetVector3, Vector3Parameter>(new Vector3(1, 2, 3));
			RoundTrip<SetQuaternion, GetQuaternion, QuaternionParameter>(new Quaternion(0, 1, 0, 0));
			RoundTrip<SetObject, GetObject, ObjectParameter>(quest);
			RoundTrip<SetInstance, GetInstance, InstanceParameter>(new object());
			s.Enter();
			checks.ForEach(check => check());
		}

		[Fact]
		public void ParameterActionsWithEveryFrameRepeatOnEachUpdate()
		{
			var key = s.Param("key", ParameterType.Int);
			var source = s.Param("source", ParameterType.Int, 1);
			var result = s.Param("result", ParameterType.Int);
			s.Action<SetInt>(("quest", Of(quest)), ("parameter", key), ("value", Scene.Ref<IntParameter>(source)), ("everyFrame", true));
			s.Action<GetInt>(("quest", Of(quest)), ("parameter", key), ("result", Scene.Ref<IntParameter>(result)), ("everyFrame", true));
			s.Enter();
			// Changing the source after Enter and calling only Update still refreshes the result,
			// so both everyFrame actions run again.
			source.Value = 2;
			s.Update();
			Assert.Equal(2, result.Value);
		}

		[Fact]
		public void SetTriggerSetsTheRunningQuestsTrigger()
		{
			// The trigger is a parameter of the quest asset itself.
			var trigger = quest.AddParameter("go", ParameterType.Trigger);
			s.Action<SetTrigger>(("quest", Of(quest)), ("parameter", trigger));
			s.Enter();
			Assert.Equal(true, trigger.Value);
		}

		[Fact]
		public void CreateOrLoadRecordKeepsOneRecordWithThePlayerAndRegistersASavedOne()
		{
			var record = QuestUtility.CreateOrLoadRecord(quest);
			Assert.Same(record, quest.CreateOrLoadRecord());
			// Both entry points return the same record, which is stored with the player under the
			// quest's Id and whose runtime runs this asset.
			Assert.True(s.Player.Record.TryGetQuestRecord(quest.Id, out var stored) && stored == record);
			Assert.Same(quest, record.GetRuntime().QuestAssetInstance);

			var other = Scene.Asset<QuestAsset>();
			var saved = new QuestRecord(other);
			// A record added directly, as a saved one would be, has no runtime until
			// CreateOrLoadRecord returns it and registers it with QuestRuntimeManager.
			s.Player.Record.AddQuestRecord(saved);
			Assert.Null(saved.GetRuntime());
			Assert.Same(saved, QuestUtility.CreateOrLoadRecord(other));
			Assert.True(QuestRuntimeManager.HasQuest(saved));
		}

		[Fact]
		public void QuestTransitionAcceptsStatemachineAndQuestConditions()
		{
			// The condition types are compared as an ordered sequence.
			Assert.Equal(new[] { typeof(IStatemachineCondition), typeof(IQuestCondition) }, new QuestTransition().ConditionTypes);
		}
	}
}
