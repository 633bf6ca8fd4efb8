/*
 * Covers the encounter, map-element and route actions and utilities of the statemachine. Tests
 * create encounter settings assets and their records through EncounterUtility or RouteUtility.
 * Where an action needs scene objects, Live builds a live AbstractEncounter with spawnpoints at
 * chosen x positions. Actions are queued into the scene's state and run by Enter, and the tests
 * assert on written parameters, records, spawned objects, raised events and messages collected by
 * Logged. Several tests reach back into the state's action list by index, or alter a queued action
 * and call Enter again, which reruns every queued action.
 */
using System.Collections.Generic;
using System.Linq;
using Caravan.Agent;
using Caravan.Encounter;
using Caravan.Events.WorldMap;
using Caravan.Graphics;
using Caravan.QuestSystem;
using Caravan.Route;
using Caravan.Shared.Actions.Caravan;
using Caravan.Shared.Actions.Encounter;
using Caravan.Shared.Actions.MapElement;
using elbeRo.Statemachine;
using UnityEngine;
using Xunit;

namespace Caravan.Tests
{
	/// <summary>
	/// xUnit creates a new instance per test, so each test starts from a fresh Scene; two tests
	/// shadow it with a local Scene built around an asset.
	/// </summary>
	public class EncounterTests
	{
		readonly Scene s = new Scene();

		/// <summary>
		/// Wraps an asset in an ObjectParameter, the form the actions' encounter, agent and marker
		/// fields take here.
		/// </summary>
		static ObjectParameter O(Object value) => new ObjectParameter { Value = value };

		/// <summary>
		/// Shorthand for an EncounterSettings asset with optional field overrides.
		/// </summary>
		static EncounterSettings Settings(params (string, object)[] fields) => Scene.Asset<EncounterSettings>(fields);

		/// <summary>
		/// A live encounter of the settings with spawnpoints (guid, x) among its children.
		/// </summary>
		static AbstractEncounter Live(EncounterSettings settings, params (string guid, float x)[] spawnpoints)
		{
			var go = new GameObject("Encounter");
			// Unity defers Awake and OnEnable for components on an inactive object, so the
			// settings field and the spawnpoint children are in place before the encounter's
			// start-up code runs when the object is activated below.
			go.SetActive(false);
			var encounter = Scene.Set(go.AddComponent<AbstractEncounter>(), ("settings", settings));
			foreach (var (guid, x) in spawnpoints)
			{
				// Each spawnpoint object is named after its guid and also stores that guid, and
				// its x coordinate is what tests later compare against spawned positions.
				var point = Scene.Set(new GameObject(guid).AddComponent<Spawnpoint>(), ("guid", guid));
				point.transform.position = new Vector3(x, 0f, 0f);
				point.transform.parent = go.transform;
			}
			go.SetActive(true);
			return encounter;
		}

		/// <summary>
		/// Returns every message Unity logged while run executed, in order; the handler is detached
		/// afterwards, so later logging is not captured.
		/// </summary>
		static List<string> Logged(System.Action run)
		{
			var messages = new List<string>();
			Application.LogCallback log = (message, trace, type) => messages.Add(message);
			Application.logMessageReceived += log;
			run();
			Application.logMessageReceived -= log;
			return messages;
		}

		[Fact]
		public void MarkerActionsChangeOnlyAMarkerRecord()
		{
			var marker = Scene.Asset<MarkerSettings>(("markerType", MarkerType.Oasis));
			var plain = Settings();
			// Records exist for both settings, but only the marker's is a MarkerRecord, so the
			// plain record shows that the actions leave a non-marker encounter alone.
			var record = (MarkerRecord)EncounterUtility.CreateOrLoadRecord(marker);
			EncounterUtility.CreateOrLoadRecord(plain);
			// The loop queues three actions per encounter, so index 2 below is the SetMarkerType
			// action aimed at the marker.
			foreach (var e in new EncounterSettings[] { marker, plain })
			{
				s.Action<AddRemoveReputation>(("encounter", O(e)), ("amount", (IntParameter)5));
				s.Action<SetAlternativeIcon>(("encounter", O(e)), ("useAlternativeIcon", true));
				s.Action<SetMarkerType>(("encounter", O(e)), ("type", MarkerType.Town));
			}
			s.Enter();
			Assert.Equal(5, Scene.Get(record, "reputation"));
			Assert.True(record.UseAlternativeIcon);
			Assert.Equal(MarkerType.Town, record.MarkerType);
			// With resetToDefault on, rerunning all actions adds another 5 reputation, for 10, and
			// returns the marker type to its settings value Oasis instead of Town.
			Scene.Set(s.Controller.GetState("s").Actions[2], ("resetToDefault", true));
			s.Enter();
			Assert.Equal(10, Scene.Get(record, "reputation"));
			Assert.Equal(MarkerType.Oasis, record.MarkerType);
		}

		[Fact]
		public void GetNameAndGetModel()
		{
			var settings = Settings(("encounterName", "Day"));
			var unnamed = Settings();
			EncounterUtility.CreateOrLoadRecord(unnamed);
			var live = Live(settings);
			var name = s.Param("name", ParameterType.String);
			var none = s.Param("none", ParameterType.String);
			var model = s.Param("model", ParameterType.GameObject);
			// The named settings give "day" from "Day", and GetModel returns the GameObject of the
			// live encounter built for those settings.
			s.Action<GetName>(("encounter", O(settings)), ("result", Scene.Ref<StringParameter>(name)));
			s.Action<GetName>(("encounter", O(unnamed)), ("result", Scene.Ref<StringParameter>(none)));
			s.Action<GetModel>(("encounter", O(settings)), ("result", Scene.Ref<GameObjectParameter>(model)));
			s.Enter();
			Assert.Equal("day", name.Value);
			Assert.Equal("", none.Value);
			Assert.Same(live.gameObject, model.Value);
		}

		[Fact]
		public void GetAgentFindsTheFirstAgentWithTheSettingsInactiveOnesIncluded()
		{
			var settings = Settings();
			var live = Live(settings);
			var a = Scene.Agent(AgentBehaviourType.Auxiliary);
			// The agent is spawned under the live encounter and then deactivated, so the lookups
			// prove that inactive agents are still found.
			var agent = AgentUtility.SpawnAgent(AgentUtility.CreateOrLoadAgentRecord(a), live.transform, false, default, Quaternion.identity, 1f, false, 0);
			agent.gameObject.SetActive(false);
			var go = s.Param("go", ParameterType.GameObject);
			var record = s.Param("record", ParameterType.Instance);
			// The preset "earlier" is expected to become null, so a lookup for agent settings
			// without a spawned agent clears the result rather than leaving it.
			var none = s.Param("none", ParameterType.Instance, "earlier");
			s.Action<GetAgentFromEncounter>(("encounter", O(settings)), ("agent", O(a)), ("result", Scene.Ref<GameObjectParameter>(go)));
			s.Action<GetAgentRecordFromEncounter>(("encounter", O(settings)), ("agent", O(a)), ("result", Scene.Ref<InstanceParameter>(record)));
			s.Action<GetAgentRecordFromEncounter>(("encounter", O(settings)), ("agent", O(Scene.Agent(AgentBehaviourType.Animal))), ("result", Scene.Ref<InstanceParameter>(none)));
			s.Enter();
			Assert.Same(agent.gameObject, go.Value);
			Assert.Same(agent.Record, record.Value);
			Assert.Null(none.Value);
		}

		[Fact]
		public void RemoveAgentDestroysItUnlinksItAndDropsANonUniqueRecord()
		{
			var settings = Settings();
			var live = Live(settings);
			var a = Scene.Agent(AgentBehaviourType.Auxiliary);
			var record = AgentUtility.CreateOrLoadAgentRecord(a);
			var agent = AgentUtility.SpawnAgent(record, live.transform, false, default, Quaternion.identity, 1f, false, 0);
			var removed = s.Param("removed", ParameterType.Bool);
			// Both results are preset opposite to their expected values, so each proves a write:
			// the first removal succeeds and the second finds nothing left.
			var again = s.Param("again", ParameterType.Bool, true);
			s.Action<RemoveAgentFromEncounter>(("encounter", O(settings)), ("agent", O(a)), ("result", Scene.Ref<BoolParameter>(removed)));
			s.Action<RemoveAgentFromEncounter>(("encounter", O(settings)), ("agent", O(a)), ("result", Scene.Ref<BoolParameter>(again)));
			s.Enter();
			Assert.Equal(true, removed.Value);
			Assert.Equal(false, again.Value);
			// A destroyed Unity object converts to false, so this checks that the agent's
			// GameObject was destroyed.
			Assert.False(agent.gameObject);
			Assert.Null(record.Agent);
			// The auxiliary's record is also gone from the player's agent list, read through its
			// agents field.
			Assert.DoesNotContain(record, (List<AgentRecord>)Scene.Get(s.Player.Record, "agents"));
		}

		[Fact]
		public void IPOISetActiveDisablesAndEnablesAPointOfTheEncounter()
		{
			var point = Scene.Asset<InteractablePointSettings>();
			var settings = Settings(("interactablePoints", new List<InteractablePointSettings> { point }));
			var record = EncounterUtility.CreateOrLoadRecord(settings).GetInteractablePointRecord(point);
			// The same action is edited and rerun, so its second run enables the point it disabled
			// in the first.
			var action = s.Action<IPOISetActive>(("encounter", O(settings)), ("ipoiSettings", point), ("setEnabled", (BoolParameter)false));
			s.Enter();
			Assert.False(record.IsEnabled);
			Scene.Set(action, ("setEnabled", (BoolParameter)true));
			s.Enter();
			Assert.True(record.IsEnabled);
		}

		[Fact]
		public void SpawnAgentAppearsAtTheSpawnpointLinkedToTheEncounter()
		{
			var settings = Settings();
			// Only spawnpoint "a", at x = 4, exists; the second action names an unknown guid, and
			// the third uses fresh settings that have no record.
			var live = Live(settings, ("a", 4f));
			var a = Scene.Agent(AgentBehaviourType.Auxiliary);
			var go = s.Param("go", ParameterType.GameObject);
			var record = s.Param("record", ParameterType.Instance);
			s.Action<SpawnAgent>(("encounter", O(settings)), ("agent", O(a)), ("spawnpointGuid", "a"), ("result", Scene.Ref<GameObjectParameter>(go)), ("recordResult", Scene.Ref<InstanceParameter>(record)));
			s.Action<SpawnAgent>(("encounter", O(settings)), ("agent", O(a)), ("spawnpointGuid", "b"));
			s.Action<SpawnAgent>(("encounter", O(Settings())), ("agent", O(a)), ("spawnpointGuid", "a"));
			var errors = Logged(s.Enter);
			var agentRecord = (AgentRecord)record.Value;
			Assert.Equal(4f, ((GameObject)go.Value).transform.position.x);
			Assert.Same(go.Value, agentRecord.Agent.gameObject);
			Assert.Contains(agentRecord.Agent, live.GetComponentsInChildren<AbstractAgent>(true));
			Assert.Same(live.Record, agentRecord.CurrentEncounterRecord);
			// The errors arrive in action order and nothing else is logged.
			Assert.Equal(new[] { "Spawnpoint not found.", "Encounter record not found." }, errors);
		}

		[Fact]
		public void SpawnCaravanCreatesOrReusesTheCaravanInTheEncounter()
		{
			var settings = Settings();
			// Spawnpoints a and b sit at x = 2 and x = 7.
			var live = Live(settings, ("a", 2f), ("b", 7f));
			var record = s.Param("record", ParameterType.Instance);
			s.Action<SpawnCaravan>(("encounter", O(settings)), ("spawnpointGuid", "a"), ("caravan", O(Scene.Asset<CaravanAsset>())), ("recordResult", Scene.Ref<InstanceParameter>(record)));
			s.Enter();
			var controller = s.Player.CaravanController;
			Assert.Same(s.Player.Record.CaravanRecord, record.Value);
			Assert.Same(live.Record, controller.CurrentEncounterRecord);
			Assert.Equal(2f, controller.transform.position.x);
			// The second action reuses the record written by the first; the first is then pointed
			// at the unknown guid "c", and since both run again, the controller ends at b's 7 and
			// is the same instance.
			s.Action<SpawnCaravan>(("encounter", O(settings)), ("spawnpointGuid", "b"), ("useRecord", true), ("caravanRecord", Scene.Ref<InstanceParameter>(record)));
			Scene.Set(s.Controller.GetState("s").Actions[0], ("spawnpointGuid", "c"));
			s.Enter();
			Assert.Same(controller, s.Player.CaravanController);
			Assert.Equal(7f, controller.transform.position.x);
			// The earlier two actions still run first and leave the caravan at 7; with useRecord
			// set and an empty record parameter this one moves nothing, even though it also names
			// a caravan asset.
			s.Action<SpawnCaravan>(("encounter", O(settings)), ("spawnpointGuid", "a"), ("useRecord", true), ("caravan", O(Scene.Asset<CaravanAsset>())), ("caravanRecord", Scene.Ref<InstanceParameter>(s.Param("none", ParameterType.Instance))));
			s.Enter();
			Assert.Equal(7f, controller.transform.position.x);
		}

		[Fact]
		public void ParameterActionsSetThenGetEachType()
		{
			var settings = Settings();
			EncounterUtility.CreateOrLoadRecord(settings);
			var results = new List<(object, SerializedParameter)>();
			// Local helper that queues a set and a get action sharing one key parameter, wraps the
			// value in a fresh TParam, and pairs the expected value with the result for comparison
			// after Enter.
			void Pair<TSet, TGet, TParam>(ParameterType type, object value) where TSet : SerializedAction where TGet : SerializedAction where TParam : AbstractParameter, new()
			{
				var key = s.Param("key" + type, type);
				var result = s.Param("result" + type, type);
				s.Action<TSet>(("encounter", O(settings)), ("parameter", key), ("value", Scene.Set(new TParam(), ("value", value))));
				s.Action<TGet>(("encounter", O(settings)), ("parameter", key), ("result", Scene.Ref<TParam>(result)));
				results.Add((value, result));
			}
			Pair<SetBool, GetBool, BoolParameter>(ParameterType.Bool, true);
			Pair<SetInt, GetInt, IntParameter>(ParameterType.Int, 7);
			Pair<SetFloat, GetFloat, FloatParameter>(ParameterType.Float, 2.5f);
			Pair<SetString, GetString, StringParameter>(ParameterType.String, "x");
			Pair<SetColor, GetColor, ColorParameter>(ParameterType.Color, Color.red);
			Pair<SetVector2, GetVector2, Vector2Parameter>(ParameterType.Vector2, new Vector2(1f, 2f));
			Pair<SetVector3, GetVector3, Vector3Parameter>(ParameterType.Vector3, new Vector3(1f, 2f, 3f));
			Pair<SetQuaternion, GetQuaternion, QuaternionParameter>(ParameterType.Quaternion, new Quaternion(0f, 0f, 1f, 0f));
			Pair<SetObject, GetObject, ObjectParameter>(ParameterType.Object, settings);
			// The instance case uses the Scene itself as the value, since any object will do.
			Pair<SetInstance, GetInstance, InstanceParameter>(ParameterType.Instance, s);
			s.Enter();
			foreach (var (value, result) in results)
			{
				Assert.Equal(value, result.Value);
			}
		}

		[Fact]
		public void SetTriggerReachesOnlyARunningEncounter()
		{
			var controller = Scene.Asset<EncounterStatemachineController>();
			// A local Scene built on the controller asset shadows the field; the settings are
			// unique and name that controller as their statemachine, and the controller names them
			// as its parent.
			var s = new Scene(controller);
			var settings = Settings(("unique", true), ("statemachine", controller));
			Scene.Set(controller, ("parent", settings));
			EncounterUtility.CreateOrLoadRecord(settings);
			var trigger = s.Param("go", ParameterType.Trigger);
			s.Action<SetTrigger>(("self", true), ("parameter", trigger));
			// With only a record and no live encounter the trigger stays null; once the live
			// encounter's runtime becomes the machine, the same action sets it to true.
			s.Enter<EncounterStatemachine>();
			Assert.Null(trigger.Value);
			s.Machine = Live(settings).Record.GetEncounterRuntime();
			s.Enter();
			Assert.Equal(true, trigger.Value);
		}

		[Fact]
		public void SelfIsTheEncounterOfTheMachineOrOfTheQuest()
		{
			var controller = Scene.Asset<EncounterStatemachineController>();
			var s = new Scene(controller);
			var own = Settings(("encounterName", "Day"));
			Scene.Set(controller, ("parent", own));
			var other = Settings(("encounterName", "Hour"));
			EncounterUtility.CreateOrLoadRecord(own);
			EncounterUtility.CreateOrLoadRecord(other);
			var name = s.Param("name", ParameterType.String);
			// self wins over the encounter field, so the name comes from "Day", the controller's
			// parent, and not from "Hour".
			s.Action<GetName>(("self", true), ("encounter", O(other)), ("result", Scene.Ref<StringParameter>(name)));
			s.Enter<EncounterStatemachine>();
			Assert.Equal("day", name.Value);

			var quest = Scene.Asset<QuestAsset>();
			var q = new Scene(quest);
			EncounterUtility.CreateOrLoadRecord(Settings(("encounterName", "Days"), ("quest", quest)));
			EncounterUtility.CreateOrLoadRecord(other);
			name = q.Param("name", ParameterType.String);
			// With target Quest, self resolves to the encounter whose quest field names the
			// running quest, which gives "days".
			q.Action<GetName>(("self", true), ("target", EncounterTarget.Quest), ("encounter", O(other)), ("result", Scene.Ref<StringParameter>(name)));
			q.Enter<QuestStatemachine>();
			Assert.Equal("days", name.Value);
		}

		[Fact]
		public void SetVisibleWritesTheRecordAndNotifies()
		{
			var route = Scene.Asset<RouteSettings>(("startActive", true));
			var encounter = Settings(("startActive", true));
			var events = new List<SetVisibleEvent>();
			System.Action<SetVisibleEvent> listener = events.Add;
			// The listener is removed after Enter, so later tests do not add to this list.
			Singleton<EventSystem>.Instance.AddListener(listener);
			s.Action<SetVisible>(("mapElement", O(route)), ("visible", (BoolParameter)false));
			s.Action<SetVisible>(("mapElement", O(encounter)), ("visible", (BoolParameter)false), ("notifyWhenVisible", (BoolParameter)true));
			s.Enter();
			Singleton<EventSystem>.Instance.RemoveListener(listener);
			var record = EncounterUtility.GetEncounterRecord(EncounterTarget.Encounter, null, encounter);
			Assert.False(s.Player.Record.WorldRecord.Routes.Single().IsActive);
			Assert.False(record.IsActive);
			// Both map elements go inactive, but exactly one event is sent: it is for the
			// encounter whose action set notifyWhenVisible, and it carries that record and false.
			var sent = Assert.Single(events);
			Assert.Same(record, sent.WorldMapElement);
			Assert.False(sent.Visible);
		}

		[Fact]
		public void WarpToMarkerRebuildsTheRouteAndEntersTheMarker()
		{
			var manager = new GameObject("Routes").AddComponent<RouteManager>();
			// The start marker is kept for later checks; the player's caravan is warped to x = 9
			// and entered into that marker's encounter, so the warp has a position and an
			// encounter to replace.
			manager.GenerateRoute(Scene.Asset<MarkerSettings>());
			var old = manager.StartMarker;
			var controller = CaravanManager.CreateCaravanForPlayer(s.Player, Scene.Asset<CaravanAsset>());
			controller.Warp(new Vector3(9f, 0f, 0f));
			s.Player.EnterEncounter(old.Record);
			var to = Scene.Asset<MarkerSettings>();
			s.Action<WarpToMarker>(("marker", O(to)));
			s.Enter();
			var start = manager.StartMarker;
			// The old start marker is destroyed, and the new start marker, built from the target
			// settings, holds the caravan at its position as its current encounter and is active.
			Assert.False(old);
			Assert.Same(to, start.Record.Settings);
			Assert.Equal(start.transform.position, controller.transform.position);
			Assert.Same(start.MarkerRecord, controller.CurrentEncounterRecord);
			Assert.True(start.Record.IsActive);
		}

		[Fact]
		public void RouteRecordsAreFoundAgainByTheirSettings()
		{
			// Builds route settings with an explicit object name; the later lookups by asset id
			// "o" and "u" match these names.
			RouteSettings Route(string name, bool unique)
			{
				var settings = Scene.Asset<RouteSettings>(("unique", unique));
				settings.name = name;
				return settings;
			}
			var gone = RouteUtility.CreateOrLoadRecord(Route("gone", true));
			var unique = Route("u", true);
			var record = RouteUtility.CreateOrLoadRecord(unique);
			var other = Route("o", false);
			// A unique settings asset yields the same record each time, while a non-unique one
			// yields a new record per call.
			Assert.Same(record, RouteUtility.CreateOrLoadRecord(unique));
			Assert.NotSame(RouteUtility.CreateOrLoadRecord(other), RouteUtility.CreateOrLoadRecord(other));
			var routes = s.Player.Record.WorldRecord.Routes;
			Assert.True(routes.ExistsWithAssetId("o"));
			Assert.False(routes.ExistsWithAssetId("x"));

			// An active record with live settings validates; once the settings of gone are
			// destroyed, its record no longer does.
			record.IsActive = true;
			Assert.True(record.Validate());
			Assert.False(new RouteRecord(Route("", true)) { IsActive = true }.Validate());
			Object.Destroy(gone.Settings);
			Assert.False(gone.Validate());
			RouteRecord found = null;
			// Looking up "u" succeeds and returns the record created above, and exactly one
			// message is logged during the lookup.
			Assert.Single(Logged(() => Assert.True(routes.TryGetByAssetId("u", out found))));
			Assert.Same(record, found);

			var parameter = Scene.Asset<NamedRouteParameter>();
			// Setting Name renames the asset itself, and the manager instance exists and is the
			// same object on every access.
			parameter.Name = "width";
			Assert.Equal("width", parameter.name);
			Assert.True(NamedRouteParameterManager.Instance);
			Assert.Same(NamedRouteParameterManager.Instance, NamedRouteParameterManager.Instance);
		}
	}
}
