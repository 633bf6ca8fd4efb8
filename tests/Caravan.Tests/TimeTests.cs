/*
 * Tests the time actions, the game clock and CaravanTime through the Scene host. Each test adds
 * actions to state "s", points their output fields at controller parameters, enters the state and
 * reads those parameters back. xUnit builds a new TimeTests, and so a new Scene, for every test.
 * The expected numbers treat game time as minutes: 1590 is 1 day, 2 hours and 30 minutes (1440 +
 * 120 + 30), and a fresh clock starts at 480, which is 08:00.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using Caravan.Agent;
using Caravan.GameTime;
using Caravan.Shared.Actions;
using Caravan.Shared.Actions.Time;
using elbeRo.Statemachine;
using UnityEngine;
using Xunit;

namespace Caravan.Tests
{
	public class TimeTests
	{
		readonly Scene s = new Scene();

		/// <summary>
		/// Adds a parameter named "result" and links the action's output field to it, through an
		/// IntParameter or a FloatParameter reference depending on type. It then enters the state
		/// and returns the parameter so the caller can read Value.
		/// </summary>
		SerializedParameter Run<T>(ParameterType type, string output, params (string, object)[] fields) where T : SerializedAction
		{
			var result = s.Param("result", type);
			Scene.Set(s.Action<T>(fields), (output, type == ParameterType.Int ? Scene.Ref<IntParameter>(result) : Scene.Ref<FloatParameter>(result)));
			s.Enter();
			return result;
		}

		[Fact]
		public void AddTimeAndGetTimeSpanDropFractions()
		{
			// The sum of 1.5 and 2.5 is expected to be 3, not 4, so each operand loses its
			// fraction before the addition (1 + 2). 10.9 - 3.2 becomes 10 - 3 = 7.
			Assert.Equal(3f, Run<AddTime>(ParameterType.Float, "result", ("timeA", (FloatParameter)1.5f), ("timeB", (FloatParameter)2.5f)).Value);
			Assert.Equal(7f, Run<GetTimeSpan>(ParameterType.Float, "result", ("timeA", (FloatParameter)10.9f), ("timeB", (FloatParameter)3.2f)).Value);
		}

		[Fact]
		public void GetTimeReadsTheClockOnEntryAndOnUpdatesWithEveryFrame()
		{
			// A GetTime without everyFrame, and a second one with everyFrame, share the state.
			// Only the second is expected to pick up the clock change made before Update.
			var once = Run<GetTime>(ParameterType.Float, "result");
			var every = s.Param("every", ParameterType.Float);
			s.Action<GetTime>(("everyFrame", true), ("result", Scene.Ref<FloatParameter>(every)));
			s.Enter();
			Assert.Equal(480f, once.Value);
			s.Clock.SetGameTime(600);
			s.Update();
			Assert.Equal(480f, once.Value);
			Assert.Equal(600f, every.Value);
		}

		[Fact]
		public void SetTimeReplacesTheClock()
		{
			s.Action<SetTime>(("time", (FloatParameter)1000f));
			s.Enter();
			Assert.Equal(1000f, (float)s.Clock.Time);
		}

		[Fact]
		public void GetTimeComponentsSplitsDaysHoursMinutes()
		{
			var d = s.Param("d", ParameterType.Int);
			var h = s.Param("h", ParameterType.Int);
			var m = s.Param("m", ParameterType.Int);
			s.Action<GetTimeComponents>(("time", (FloatParameter)1590f), ("days", Scene.Ref<IntParameter>(d)), ("hours", Scene.Ref<IntParameter>(h)), ("minutes", Scene.Ref<IntParameter>(m)));
			s.Enter();
			Assert.Equal(new object[] { 1, 2, 30 }, new[] { d.Value, h.Value, m.Value });
		}

		[Fact]
		public void GetTotalsTruncate()
		{
			// 2.75 days is 3960 minutes and gives 2 days. 5.9 hours is 354 minutes and gives 5
			// hours. 90.5 minutes gives 90, so every total is truncated, not rounded.
			Assert.Equal(2, Run<GetTotalDays>(ParameterType.Int, "result", ("time", (FloatParameter)(2.75f * 1440))).Value);
			Assert.Equal(5, Run<GetTotalHours>(ParameterType.Int, "result", ("time", (FloatParameter)(5.9f * 60))).Value);
			Assert.Equal(90, Run<GetTotalMinutes>(ParameterType.Int, "result", ("time", (FloatParameter)90.5f)).Value);
		}

		[Fact]
		public void GetTimespanToDayPeriodReachesTheNextStart()
		{
			// The clock stands at 20:00 on day 3. The expected 600 minutes lead to 06:00 on the
			// next day, which is where the test places the start of Morning.
			s.Clock.SetGameTime(CaravanTime.FromDays(3) + CaravanTime.FromHours(20));
			Assert.Equal(600f, Run<GetTimespanToDayPeriod>(ParameterType.Float, "result", ("dayPeriod", DayPeriod.Morning)).Value);
		}

		[Theory]
		[InlineData(MathAction.Operation.Add, 9.5f)]
		[InlineData(MathAction.Operation.Subtract, 4.5f)]
		[InlineData(MathAction.Operation.Multiply, 17.5f)]
		[InlineData(MathAction.Operation.Divide, 2.8f)]
		[InlineData(MathAction.Operation.Max, 7f)]
		[InlineData(MathAction.Operation.Min, 2.5f)]
		public void MathActionAppliesItsOperation(MathAction.Operation operation, float expected)
		{
			// Source 7 and argument 2.5 give the expected values: 9.5, 4.5, 17.5, 7 / 2.5 = 2.8,
			// max 7 and min 2.5. Four decimal places of precision are enough because 2.8 is not
			// exact as a float.
			var source = s.Param("source", ParameterType.Float, 7f);
			var target = s.Param("target", ParameterType.Float);
			s.Action<MathAction>(("source", Scene.Ref<AbstractParameter>(source)), ("operation", operation), ("argument", (FloatParameter)2.5f), ("target", Scene.Ref<AbstractParameter>(target)));
			s.Enter();
			Assert.Equal(expected, target.FloatValue, 4);
		}

		[Fact]
		public void MathActionTruncatesIntsAndSkipsMismatchedTypes()
		{
			var source = s.Param("source", ParameterType.Int, 7);
			var target = s.Param("target", ParameterType.Int);
			var other = s.Param("other", ParameterType.Float, 1f);
			// The int source 7 divided by 2 is 3.5, and the int target is expected to hold 3.
			s.Action<MathAction>(("source", Scene.Ref<AbstractParameter>(source)), ("operation", MathAction.Operation.Divide), ("argument", (FloatParameter)2f), ("target", Scene.Ref<AbstractParameter>(target)));
			// This action leaves operation and argument unset and pairs an int source with a float
			// target. The target is expected to keep its 1, so mismatched types are skipped.
			s.Action<MathAction>(("source", Scene.Ref<AbstractParameter>(source)), ("target", Scene.Ref<AbstractParameter>(other)));
			s.Enter();
			Assert.Equal(3, target.IntValue);
			Assert.Equal(1f, other.FloatValue);
		}

		[Fact]
		public void ClockRunsAndSendsDayPeriodEvents()
		{
			int events = 0;
			Singleton<EventSystem>.Instance.AddListener<DayPeriodEvent>(e => events++);
			Scene.Set(s.Clock, ("normalSpeed", 60f));
			// With normalSpeed 60 and a 3.5 s frame, one Update adds 60 * 3.5 = 210 minutes, so
			// 480 becomes 690. The second Update reaches 900 (15:00), which is Afternoon. The
			// first Update raises no event, because 480 is already Morning.
			UnityEngine.Time.deltaTime = 3.5f;
			s.Clock.SendMessage("Update");
			Assert.Equal(690f, (float)s.Clock.Time);
			Assert.Equal(DayPeriod.Morning, s.Clock.Period);
			s.Clock.SendMessage("Update");
			Assert.Equal(DayPeriod.Afternoon, s.Clock.Period);
			Assert.Equal(1, events);
			// 1380 minutes is 23:00. SetGameTime is expected to raise the Night event itself,
			// without an Update.
			s.Clock.SetGameTime(23 * 60);
			Assert.Equal(DayPeriod.Night, s.Clock.Period);
			Assert.Equal(2, events);
		}

		[Fact]
		public void DayPeriodEnablerFollowsThePeriod()
		{
			var go = new GameObject("Lamp");
			// The object is inactive when the component is added, so the component has not woken
			// yet. Activating the object is expected to switch it straight off again, because
			// 08:00 is outside Evening and Night.
			go.SetActive(false);
			Scene.Set(go.AddComponent<DayPeriodEnabler>(), ("enabledOn", DayPeriod.Evening | DayPeriod.Night));
			go.SetActive(true);
			Assert.False(go.activeSelf);
			// 20:00 is expected to switch the object back on even though it is inactive. The
			// enabler therefore has to react to period changes while its own object is inactive.
			s.Clock.SetGameTime(20 * 60);
			Assert.True(go.activeSelf);
			s.Clock.SetGameTime(CaravanTime.FromDays(1) + CaravanTime.FromHours(7));
			Assert.False(go.activeSelf);
		}

		[Fact]
		public void ActivateElementCachesItsGameObject()
		{
			var go = new GameObject("Element");
			Assert.Same(go, go.AddComponent<ActivateElement>().cachedGameObject);
		}

		[Fact]
		public void CaravanTimeCountsShowsAndConverts()
		{
			var t = new CaravanTime(1, 2, 30);
			Assert.Equal(1590f, (float)t);
			// 1590 - 150 = 1440, which is one day. 26 hours is 1560, so 1590 is greater.
			Assert.True(t - CaravanTime.FromMinutes(150) == CaravanTime.FromDays(1) && t > CaravanTime.FromHours(26) && t <= CaravanTime.FromMinutes(1590));
			Assert.Equal("1d 02h 30m", t.ToString());
			// -90 minutes is shown with no day count. -1500 minutes is -1 day and 60 minutes.
			Assert.Equal("- 01h 30m", new CaravanTime(-90).ToString());
			Assert.Equal("-1d 01h 00m", new CaravanTime(-1500).ToString());
			Assert.Equal("1 day 2 hours", t.GetLocalized());
			Assert.Equal("1d 2h", t.GetLocalizedShort());
			// 59 minutes has no whole hour or day, and the long localized text is expected to be
			// empty.
			Assert.Equal(string.Empty, CaravanTime.FromMinutes(59).GetLocalized());
			Scene.Set(s.Clock, ("normalSpeed", 4f));
			// At normalSpeed 4, 10 real seconds make 40 game minutes. In the other direction, 1590
			// / 4 = 397.5 seconds.
			Assert.Equal(40f, (float)CaravanTime.FromRealtimeSeconds(10f));
			Assert.Equal(397.5f, t.ToRealtimeSeconds());
		}

		[Fact]
		public void GameSettingsLoadsFromResources()
		{
			Assert.Equal(480f, (float)GameSettings.InitialTime);
			Assert.Equal(4, GameSettings.GetUnlockedAuxSlotCount(5));
			Assert.True(GameSettings.UnlocksSkill(3));
			Assert.Equal(1, GameSettings.NumUnlockedAuxiliarySlots(2));
			Assert.Equal(15000, GameSettings.GetMaxXP());
			Assert.Equal(-1, GameSettings.Instance.GetTrainingCostsForRank(2));
			Assert.NotNull(GameSettings.Instance.GetStatsIncreaseByProfession(HeroProfessionType.Sage));
			Assert.Null(GameSettings.Instance.GetStatsIncreaseByProfession(HeroProfessionType.None));
		}

		[Fact]
		public void CaravanAttributesFromAnOldSaveGetTheNewMembers()
		{
			var serializer = new DataContractSerializer(typeof(CaravanAttributes));
			var stream = new MemoryStream();
			serializer.WriteObject(stream, new CaravanAttributes());
			string xml = Encoding.UTF8.GetString(stream.ToArray());
			// The backreference \1 makes each match end at the closing tag with the same name. The
			// [ >] after the name allows for a tag with or without attributes, which simulates a
			// save written before these members existed.
			xml = Regex.Replace(xml, "<(additionalSpeed|fightEncounterProbability|treasureEncounterProbability)[ >].*?</\\1>", string.Empty);
			Assert.DoesNotContain("additionalSpeed", xml);
			// DataContractSerializer runs no constructors or field initializers. The non-null
			// checks therefore hold only if CaravanAttributes fills these members during
			// deserialization itself.
			var old = (CaravanAttributes)serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
			Assert.NotNull(old.additionalSpeed);
			Assert.NotNull(old.fightEncounterProbability);
			Assert.NotNull(old.treasureEncounterProbability);
		}
	}
}
