/*
 * Exercises the caravan, credit, water, agent, item, trading-good and route-estimate code of the
 * statemachine against a test Scene. Each test sets record and asset fields by name through
 * Scene.Set and reads them back with Scene.Get, creates parameters with Param, queues actions with
 * Action and then calls Enter. It then asserts on the parameters the actions wrote and on the
 * player's and caravan's records. The expected values show that queued actions run in the order
 * they were added, so a reader later in the list sees what an earlier writer changed.
 */
using System.Collections.Generic;
using System.Linq;
using Caravan.Agent;
using Caravan.Events.Game;
using Caravan.ItemSystem;
using Caravan.Route;
using Caravan.Shared.Actions;
using Caravan.Shared.Actions.Caravan;
using elbeRo.Statemachine;
using UnityEngine;
using Xunit;

namespace Caravan.Tests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so the Scene field below gives each test its own
	/// player, parameters and actions.
	/// </summary>
	public class CaravanTests
	{
		readonly Scene s = new Scene();

		/// <summary>
		/// Shorthands for agent settings of the hero and auxiliary behaviour types, with optional
		/// field overrides passed through as name and value pairs.
		/// </summary>
		static AgentSettings Hero(params (string, object)[] fields) => Scene.Agent(AgentBehaviourType.Hero, fields);
		static AgentSettings Aux(params (string, object)[] fields) => Scene.Agent(AgentBehaviourType.Auxiliary, fields);

		[Fact]
		public void CreditsAndLuck()
		{
			// Traces 100 + 50 = 150, which GetCredits reads back; removing 30 succeeds and leaves
			// 120, and the request for 500 then fails against 120 and leaves the balance
			// unchanged, which the last assertion checks.
			Scene.Set(s.Player.Record, ("credits", 100), ("luck", 7));
			var got = s.Param("got", ParameterType.Int);
			var luck = s.Param("luck", ParameterType.Int);
			var ok = s.Param("ok", ParameterType.Bool);
			var failed = s.Param("failed", ParameterType.Bool);
			s.Action<AddCredits>(("credits", (IntParameter)50));
			s.Action<GetCredits>(("store", Scene.Ref<IntParameter>(got)));
			s.Action<GetLuck>(("result", Scene.Ref<IntParameter>(luck)));
			s.Action<RemoveCredits>(("credits", (IntParameter)30), ("result", Scene.Ref<BoolParameter>(ok)));
			s.Action<RemoveCredits>(("credits", (IntParameter)500), ("result", Scene.Ref<BoolParameter>(failed)));
			s.Enter();
			Assert.Equal(150, got.Value);
			Assert.Equal(7, luck.Value);
			Assert.Equal(true, ok.Value);
			Assert.Equal(false, failed.Value);
			Assert.Equal(120, s.Player.Record.Credits);
		}

		[Fact]
		public void GetAvatarNameGivesTheLocalizedName()
		{
			// The avatar is listed in GameSettings and also placed in the caravan, and the stored
			// "Day" is expected back as "day" after localization.
			var avatar = Hero(("agentName", "Day"));
			Scene.Set(GameSettings.Instance, ("avatars", new[] { avatar }));
			s.Caravan(Hero(), avatar);
			var name = s.Param("name", ParameterType.String);
			s.Action<GetAvatarName>(("store", Scene.Ref<StringParameter>(name)));
			s.Enter();
			Assert.Equal("day", name.Value);
		}

		[Fact]
		public void GameOverSendsTheReason()
		{
			string reason = null;
			// The listener captures the reason carried by the GameOverEvent the action raises.
			Singleton<EventSystem>.Instance.AddListener<GameOverEvent>(e => reason = e.Reason);
			s.Action<GameOver>(("reason", new StringParameter { Value = "thirst" }));
			s.Enter();
			Assert.Equal("thirst", reason);
		}

		[Fact]
		public void GetRankGivesLowestHighestAndTruncatedAverage()
		{
			s.Caravan(Hero(), Hero(), Hero());
			var heroes = s.Player.Record.CaravanRecord.GetHeroes(HeroProfessionType.None);
			// Ranks 2, 3, 3 give lowest 2, highest 3 and an average of 8 / 3 = 2.67, which the
			// expected 2 shows is truncated rather than rounded.
			for (int i = 0; i < 3; i++) Scene.Set(heroes[i], ("rank", new[] { 2, 3, 3 }[i]));
			var results = new List<SerializedParameter>();
			// Results are added in the same order as the actions, so the assertion can compare the
			// three values by position.
			foreach (var type in new[] { GetRank.RankSelectType.LowestRank, GetRank.RankSelectType.HighestRank, GetRank.RankSelectType.AverageRank })
			{
				results.Add(s.Param(type.ToString(), ParameterType.Int));
				s.Action<GetRank>(("rank", type), ("targetParameter", Scene.Ref<IntParameter>(results.Last())));
			}
			s.Enter();
			Assert.Equal(new object[] { 2, 3, 2 }, results.Select(r => r.Value));
		}

		[Fact]
		public void GetWaterAndRefillWater()
		{
			var skin = Scene.Asset<Item>(("waterCapacity", 5));
			// Two skins of capacity 5 hold 10 in all; with 4 in them the actions read 2 skins, 4
			// water and 6 empty, and they run before RefillWater, so they see the values from
			// before the refill.
			var caravan = s.Caravan(Hero(), skin, skin);
			Scene.Set(caravan, ("waterInSkins", 4), ("waterSupply", 3));
			var results = new List<SerializedParameter>();
			foreach (var type in new[] { GetWater.WaterType.NumWaterSkins, GetWater.WaterType.WaterAmount, GetWater.WaterType.Empty })
			{
				results.Add(s.Param(type.ToString(), ParameterType.Int));
				s.Action<GetWater>(("type", type), ("result", Scene.Ref<IntParameter>(results.Last())));
			}
			s.Action<RefillWater>();
			s.Enter();
			Assert.Equal(new object[] { 2, 4, 6 }, results.Select(r => r.Value));
			// After the refill the skins are full at their combined capacity of 10.
			Assert.Equal(10, Scene.Get(caravan, "waterInSkins"));
			Assert.Equal(20, Scene.Get(caravan, "waterSupply"));
		}

		[Fact]
		public void GetWorldPositionWidensOrKeepsTheResult()
		{
			var caravan = s.Caravan(Hero());
			// The preset (9, 9, 9) stays in place while the caravan has no world position, so the
			// action leaves the result alone in that case.
			var position = s.Param("position", ParameterType.Vector3, new Vector3(9, 9, 9));
			s.Action<GetWorldPosition>(("result", Scene.Ref<Vector3Parameter>(position)));
			s.Enter();
			Assert.Equal(new Vector3(9, 9, 9), position.Value);
			Scene.Set(caravan, ("worldPosition", (Vector2?)new Vector2(3, 4)));
			// Running the same actions again after worldPosition is set to (3, 4) widens it to (3,
			// 4, 0): x and y are carried over and z is zero.
			s.Enter();
			Assert.Equal(new Vector3(3, 4, 0), position.Value);
		}

		[Fact]
		public void KillRandomAgentSparesAvatarAndQuestAgentsUnlessIncluded()
		{
			var avatar = Hero();
			Scene.Set(GameSettings.Instance, ("avatars", new[] { avatar }));
			// Of the four agents, the mask admits the avatar, the quest hero and the auxiliary,
			// and the two flags exclude the first two, so the auxiliary is the only possible
			// victim and three agents remain, the animal among them.
			var caravan = s.Caravan(avatar, Hero(("questAgent", true)), Aux(), Scene.Agent(AgentBehaviourType.Animal));
			s.Action<KillRandomAgent>(("type", AgentBehaviourType.Hero | AgentBehaviourType.Auxiliary), ("includeAvatar", (BoolParameter)false), ("includeQuestAgents", (BoolParameter)false));
			s.Enter();
			var left = new List<AgentRecord>();
			caravan.GetAgents(ref left, AgentBehaviourType.All, true, true);
			Assert.Equal(3, left.Count);
			Assert.DoesNotContain(left, a => a.Settings.BehaviourType == AgentBehaviourType.Auxiliary);
		}

		[Fact]
		public void ModifyRandomEncounterIntervalOverwrites()
		{
			var caravan = s.Caravan(Hero());
			s.Action<ModifyRandomEncounterInterval>(("value", (FloatParameter)0.5f));
			s.Enter();
			Assert.Equal(0.5f, caravan.RandomEncounterIntervalModifier);
		}

		/// <summary>
		/// Counts every agent of a sub-caravan, using the same GetAgents arguments the kill test
		/// passes.
		/// </summary>
		static int Count(SubCaravan subCaravan)
		{
			var agents = new List<AgentRecord>();
			subCaravan.GetAgents(ref agents, AgentBehaviourType.All, true, true);
			return agents.Count;
		}

		[Fact]
		public void RemoveAgentFromCaravanRehomesAHerosFollowers()
		{
			var leader = Hero(("unique", true));
			var aux = Aux();
			var caravan = s.Caravan(leader, Hero(), aux, Aux());
			var heroes = caravan.GetHeroes(HeroProfessionType.None);
			Scene.Set(heroes[1], ("rank", 2));
			s.Action<RemoveAgentFromCaravan>(("agent", new ObjectParameter { Value = leader }));
			s.Enter();
			Assert.False(heroes[0].IsInCaravan);
			// After the unique leader leaves, the first auxiliary is looked up again and its
			// sub-caravan holds three agents, so the remaining agents stay together in the caravan
			// instead of leaving with the leader.
			Assert.Equal(3, Count(caravan.FindFirstAgent(a => a.Settings == aux).GetSubCaravan()));
		}

		[Fact]
		public void RemoveAgentFromCaravanTakesANonHeroOrAWholeSubCaravan()
		{
			var aux = Aux(("unique", true));
			var hero = Hero(("unique", true));
			var caravan = s.Caravan(hero, aux, Aux());
			var sub = caravan.FindFirstAgent(a => a.Settings == aux).GetSubCaravan();
			string warning = null;
			// The callback keeps only the latest log message and is detached right after Enter, so
			// the warning checked below comes from these two actions.
			Application.LogCallback log = (message, trace, type) => warning = message;
			Application.logMessageReceived += log;
			s.Action<RemoveAgentFromCaravan>(("agent", new ObjectParameter { Value = aux }), ("removeCompleteSubCaravan", true));
			// With no agent given, this action logs a warning containing "not specified" instead
			// of removing anything.
			s.Action<RemoveAgentFromCaravan>();
			s.Enter();
			Application.logMessageReceived -= log;
			Assert.Equal(1, Count(sub));
			Assert.Contains("not specified", warning);
			s.Action<RemoveAgentFromCaravan>(("agent", new ObjectParameter { Value = hero }), ("removeCompleteSubCaravan", true));
			s.Enter();
			// Removing the unique hero with removeCompleteSubCaravan set leaves no sub-caravan
			// with free slots and no agent at all.
			Assert.Null(caravan.FindFirstSubCaravanWithFreeSlots());
			Assert.Null(caravan.FindFirstAgent(a => true));
		}

		[Fact]
		public void RemoveHealthHitsTheChosenTypesAndKillsAtZero()
		{
			var caravan = s.Caravan(Hero(("health", 50)), Aux(("health", 30)), Hero(("health", 80)));
			// The hero list is taken before Enter, so it still holds the record of the hero who
			// dies and leaves the caravan.
			var wounded = caravan.GetHeroes(HeroProfessionType.None);
			// Only heroes lose 50: the 50-health hero reaches 0, is marked with the Combat cause
			// and leaves, the 80-health hero drops to 30, and the auxiliary's 30 is untouched.
			s.Action<RemoveHealth>(("healthAmount", (IntParameter)50), ("targetAgents", AgentBehaviourType.Hero), ("causeOfDeath", CauseOfDeath.Combat));
			s.Enter();
			Assert.Equal(CauseOfDeath.Combat, Scene.Get(wounded[0], "causeOfDeath"));
			Assert.False(wounded[0].IsInCaravan);
			Assert.Equal(30, Scene.Get(wounded[1], "health"));
			Assert.Equal(30, Scene.Get(caravan.FindFirstAgent(a => a.Settings.BehaviourType == AgentBehaviourType.Auxiliary), "health"));
		}

		[Fact]
		public void RemoveItemsFromCaravanRemovesTheRestWhenOneIsMissingAndASkinTakesItsWater()
		{
			var skin = Scene.Asset<Item>(("waterCapacity", 5));
			var map = Scene.Asset<Item>();
			var caravan = s.Caravan(Hero(), skin, skin, map);
			// Two skins of capacity 5 start full with 10 water, and the map is a second item that
			// holds no water.
			Scene.Set(caravan, ("waterInSkins", 10));
			// The first result is preset true and the second false, so each assertion proves that
			// its action wrote the parameter.
			var results = new[] { s.Param("result", ParameterType.Bool, true), s.Param("none", ParameterType.Bool), s.Param("water", ParameterType.Int), s.Param("empty", ParameterType.Int) };
			// The list starts with a fresh asset the caravan lacks, so the result is false, yet
			// the skin and the map after it are still removed; the skin takes its 5 water along,
			// leaving 5 in the one full skin that remains and 0 empty.
			s.Action<RemoveItemsFromCaravan>(("items", new[] { Scene.Asset<Item>(), skin, map }), ("result", Scene.Ref<BoolParameter>(results[0])));
			// With no items given, the action reports true.
			s.Action<RemoveItemsFromCaravan>(("result", Scene.Ref<BoolParameter>(results[1])));
			s.Action<GetWater>(("type", GetWater.WaterType.WaterAmount), ("result", Scene.Ref<IntParameter>(results[2])));
			s.Action<GetWater>(("type", GetWater.WaterType.Empty), ("result", Scene.Ref<IntParameter>(results[3])));
			s.Enter();
			Assert.Equal(new object[] { false, true, 5, 0 }, results.Select(r => r.Value));
			Assert.Equal(1, caravan.Inventory.GetNumberOfWaterskins());
			// The map was already removed by the first action, so a second removal finds nothing.
			Assert.False(caravan.Inventory.RemoveItemOfAssetType(map, true));
		}

		[Fact]
		public void RemoveTradingGoodsFromCaravanTakesUnitsOfTheMaskedTypes()
		{
			var spice = Scene.Asset<Item>(("tradingGood", TradingGoodType.Spices));
			var cloth = Scene.Asset<Item>(("tradingGood", TradingGoodType.Cloth));
			var jewel = Scene.Asset<Item>(("tradingGood", TradingGoodType.Jewellery));
			var caravan = s.Caravan(Hero(), spice, cloth, jewel, spice);
			var enough = s.Param("enough", ParameterType.Bool);
			var tooFew = s.Param("tooFew", ParameterType.Bool);
			// The caravan holds two spice units, one cloth and one jewel; the first action takes 2
			// units of spices or cloth and leaves one such unit, so the second request for 2
			// reports false, while the jewel stays available to remove.
			s.Action<RemoveTradingGoodsFromCaravan>(("tradingGoodType", TradingGoodType.Spices | TradingGoodType.Cloth), ("amount", (IntParameter)2), ("result", Scene.Ref<BoolParameter>(enough)));
			s.Action<RemoveTradingGoodsFromCaravan>(("tradingGoodType", TradingGoodType.Spices | TradingGoodType.Cloth), ("amount", (IntParameter)2), ("random", (BoolParameter)false), ("result", Scene.Ref<BoolParameter>(tooFew)));
			s.Enter();
			Assert.Equal(true, enough.Value);
			Assert.Equal(false, tooFew.Value);
			Assert.True(caravan.Inventory.RemoveTradingGood(TradingGoodType.Jewellery, false, true));
			Assert.False(caravan.Inventory.RemoveTradingGood((TradingGoodType)7, false, true));
		}
	
		[Fact]
		public void ItemGetNameLocalizesTheItemsName()
		{
			var name = s.Param("name", ParameterType.String);
			// The item name "Hours" is expected back as "hours" after localization.
			s.Action<Shared.Actions.Items.GetName>(("item", new ObjectParameter { Value = Scene.Asset<Item>(("itemName", "Hours")) }), ("result", Scene.Ref<StringParameter>(name)));
			s.Enter();
			Assert.Equal("hours", name.Value);
		}

		[Fact]
		public void RouteSettingsEstimateFromLengthAndSpeed()
		{
			var caravan = s.Caravan(Hero(("speed", 10f), ("waterPerDay", 2f)));
			Scene.Set(s.Clock, ("normalSpeed", 2f));
			var route = Scene.Asset<RouteSettings>(("width", 5000f));
			// With a hero speed of 10, a clock normal speed of 2 and a route width of 5000, the
			// test expects a duration of 3600 for the argument 10, to one decimal place, and a
			// water consumption of 5 for a hero drinking 2 per day, to three decimal places.
			Assert.Equal(3600f, (float)route.CalculateEstimatedTravelDuration(10f), 1);
			Assert.Equal(5f, route.CalculateEstimatedWaterConsumption(caravan), 3);
		}
	}
}
