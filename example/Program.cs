/*
 * Builds a minimal scene first: the clock, the local player with a caravan from
 * GameSettings.InitialCaravan, a route and a hidden chapter dialog. It then builds a quest asset
 * with three states, whose actions write their results into quest parameters. A QuestStatemachine
 * enters the states in order. Afterwards Main prints what the parameters, the caravan, its marker
 * and the dialog hold. Set fills the actions' fields by reflection after they are added and before
 * the states run.
 */
using System;
using System.Reflection;
using Caravan.Agent;
using Caravan.Encounter;
using Caravan.GameTime;
using Caravan.Graphics;
using Caravan.QuestSystem;
using Caravan.Shared.Actions;
using Caravan.Shared.Actions.Caravan;
using Caravan.Shared.Actions.Encounter;
using Caravan.Shared.Actions.Quest;
using Caravan.Shared.Actions.Time;
using Caravan.UI.Dialogs;
using elbeRo.Statemachine;
using UnityEngine;

namespace Caravan.Example
{
	/// <summary>
	/// The host's part: creates what the scene holds, builds one quest state machine whose states
	/// use the game's actions, enters its states and prints what the actions produced.
	/// </summary>
	static class Program
	{
		static void Main()
		{
			var clock = new GameObject("GameTimeManager").AddComponent<GameTimeManager>();
			// The player must exist before the caravan, since building the caravan record creates
			// agent records through LocalPlayer.Instance.
			var player = new GameObject("LocalPlayer").AddComponent<LocalPlayer>();
			CaravanManager.CreateCaravanForPlayer(player, GameSettings.InitialCaravan);
			var routes = new GameObject("RouteManager").AddComponent<RouteManager>();
			routes.GenerateRoute(GameSettings.StartMarker);
			var screen = new GameObject("ChapterScreen");
			screen.SetActive(false);
			var chapterScreen = screen.AddComponent<UIChapterMessageDialog>();

			var quest = ScriptableObject.CreateInstance<QuestAsset>();
			quest.name = "The Long Road";
			// These parameters are output slots: actions given a reference to them write their
			// results here, and the final prints read them.
			var now = quest.AddParameter("now", ParameterType.Float);
			var credits = quest.AddParameter("credits", ParameterType.Int);
			var water = quest.AddParameter("water", ParameterType.Int);
			var accepted = quest.AddParameter("accepted", ParameterType.Bool);

			var dawn = quest.AddState("Dawn");
			// 6 * 60 = 360, which is six hours counted in minutes.
			Set(dawn.AddAction<SetTime>(), "time", (FloatParameter)(6 * 60f));
			Set(dawn.AddAction<GetTime>(), "result", new FloatParameter { Parameter = now });
			Set(dawn.AddAction<AddCredits>(), "credits", (IntParameter)250);
			Set(dawn.AddAction<GetCredits>(), "store", new IntParameter { Parameter = credits });

			var oasis = quest.AddState("Oasis");
			Set(oasis.AddAction<WarpToMarker>(), "marker", new ObjectParameter { Value = GameSettings.StartMarker });
			Set(oasis.AddAction<SetMarkerType>(), "encounter", new ObjectParameter { Value = GameSettings.StartMarker }, "type", MarkerType.Town);
			oasis.AddAction<RefillWater>();
			Set(oasis.AddAction<GetWater>(), "type", GetWater.WaterType.WaterAmount, "result", new IntParameter { Parameter = water });

			var chapter = quest.AddState("Chapter");
			Set(chapter.AddAction<AcceptQuest>(), "self", true, "result", new BoolParameter { Parameter = accepted });
			Set(chapter.AddAction<ShowChapterScreen>(), "headline", "Chapter One", "marker", "Oasis", "text", "The caravan sets out.");

			var machine = new GameObject("Quest").AddComponent<QuestStatemachine>();
			// The quest must be assigned before any state is entered.
			machine.Controller = quest;
			// The states run in this order, and each is entered once.
			foreach (var state in new[] { "Dawn", "Oasis", "Chapter" })
			{
				machine.EnterState(state);
			}

			var caravan = player.CaravanController;
			// The cast assumes the Oasis state left the caravan in a marker encounter; any other
			// record type throws InvalidCastException.
			var marker = (MarkerRecord)caravan.CurrentEncounterRecord;
			Console.WriteLine("Time: " + new CaravanTime(now.FloatValue) + " (" + clock.Period + ")");
			Console.WriteLine("Credits: " + credits.IntValue);
			Console.WriteLine("Caravan at " + caravan.transform.position + " in " + marker.GetLocalizedName() + " (" + marker.MarkerType + "), water in skins: " + water.IntValue);
			Console.WriteLine("Quest \"" + quest.name + "\" accepted: " + accepted.Value);
			Console.WriteLine("Chapter screen: " + chapterScreen.Headline + " / " + chapterScreen.Marker + " / " + chapterScreen.Text);
		}

		/// <summary>
		/// Sets serialized fields by name, as the inspector does.
		/// </summary>
		static void Set(object target, params object[] fields)
		{
			// The fields array alternates name and value, and each pair sets one field.
			for (int i = 0; i < fields.Length; i += 2)
			{
				FieldInfo field = null;
				// GetField on a derived type does not return private fields declared on its bases,
				// so the search climbs BaseType until the name is found.
				for (var type = target.GetType(); field == null; type = type.BaseType)
				{
					field = type.GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				}
				field.SetValue(target, fields[i + 1]);
			}
		}
	}
}
