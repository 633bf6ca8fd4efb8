/*
 * Tests UI, dialog and Steam actions through the Scene host. Each test builds components on new
 * GameObjects, adds actions to state "s" and checks the objects or parameters after entering it.
 * Several tests add more actions and call Enter again. Re-entering runs every action added so far,
 * and the assertions expect them to run in the order they were added.
 */
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.Shared.Actions;
using Caravan.Shared.Actions.Steamworks;
using Caravan.Shared.Actions.UI;
using Caravan.Steamworks;
using Caravan.UI;
using Caravan.UI.Dialogs;
using elbeRo.Statemachine;
using elbeRo.UI.Menu;
using UnityEngine;
using Xunit;

namespace Caravan.Tests
{
	public class UITests
	{
		readonly Scene s = new Scene();

		/// <summary>
		/// Creates a GameObject named after the component type, adds the component and sets its
		/// serialized fields by name.
		/// </summary>
		static T Make<T>(params (string, object)[] fields) where T : Component
		{
			return Scene.Set(new GameObject(typeof(T).Name).AddComponent<T>(), fields);
		}

		static UIElementId Element(string id)
		{
			return Make<UIElementId>(("id", id));
		}

		/// <summary>
		/// A component of an object that is inactive when the scene loads, so it has not woken.
		/// </summary>
		static T Hidden<T>() where T : Component
		{
			// The object is deactivated before AddComponent, so Awake does not run. The component
			// therefore never takes part in anything it would set up there, such as lookup by id.
			var go = new GameObject(typeof(T).Name);
			go.SetActive(false);
			return go.AddComponent<T>();
		}

		[Fact]
		public void ActivateMenuThenDeactivateMenu()
		{
			var menu = new GameObject("Map");
			menu.transform.parent = Make<MenuManager>().transform;
			menu.SetActive(false);
			// The menu is found by its name as a child of the MenuManager object.
			s.Action<ActivateMenu>(("menuName", "Map"));
			s.Enter();
			Assert.True(menu.activeSelf);
			s.Action<DeactivateMenu>(("menuName", "Map"));
			// The state now holds both actions. The menu ends inactive because the deactivate
			// action was added second and so runs last.
			s.Enter();
			Assert.False(menu.activeSelf);
		}

		[Fact]
		public void HideElementAndGetUIElementByIdTakeTheParameterBeforeTheId()
		{
			var byId = Element("hide-a");
			var other = Element("hide-b");
			var byParameter = Hidden<UIElementId>();
			var found = s.Param("found", ParameterType.Object);
			s.Action<HideElement>(("id", "hide-a"));
			// This action names "hide-b" but also receives an element. Only the element is
			// expected to be hidden, so the parameter takes precedence over the id.
			s.Action<HideElement>(("id", "hide-b"), ("element", new ObjectParameter { Value = byParameter }));
			s.Action<GetUIElementById>(("id", "hide-b"), ("result", Scene.Ref<ObjectParameter>(found)));
			s.Enter();
			Assert.False(byId.gameObject.activeSelf);
			Assert.False(byParameter.gameObject.activeSelf);
			Assert.True(other.gameObject.activeSelf);
			Assert.Same(other, found.Value);
			Object.Destroy(other);
			// Re-entering runs the lookup again after the element is destroyed, and the result is
			// expected to become null rather than keep the stale reference.
			s.Enter();
			Assert.Null(found.Value);
		}

		[Fact]
		public void GetElementActiveReadsTheOwnFlagOnUpdatesOnlyWithEveryFrame()
		{
			var element = Element("active");
			var parent = new GameObject();
			element.transform.parent = parent.transform;
			// The parent is inactive, but the element's own activeSelf stays true. The "active"
			// result is therefore expected to read the element's own flag, not its active state in
			// the hierarchy.
			parent.SetActive(false);
			var active = s.Param("active", ParameterType.Bool);
			var once = s.Param("once", ParameterType.Bool);
			var kept = s.Param("kept", ParameterType.Bool, true);
			var hidden = s.Param("hidden", ParameterType.Bool, true);
			s.Action<GetElementActive>(("element", new ObjectParameter { Value = Hidden<UIElementId>() }), ("result", Scene.Ref<BoolParameter>(hidden)));
			s.Action<GetElementActive>(("id", "active"), ("everyFrame", true), ("result", Scene.Ref<BoolParameter>(active)));
			s.Action<GetElementActive>(("id", "active"), ("result", Scene.Ref<BoolParameter>(once)));
			// An id that matches no element is expected to leave the parameter at its initial
			// true.
			s.Action<GetElementActive>(("id", "unknown"), ("result", Scene.Ref<BoolParameter>(kept)));
			s.Enter();
			Assert.Equal(true, active.Value);
			element.Hide();
			s.Update();
			Assert.Equal(false, active.Value);
			Assert.Equal(true, once.Value);
			Assert.Equal(true, kept.Value);
			Assert.Equal(false, hidden.Value);
		}

		[Fact]
		public void EnableHotkeysFalseDisablesAndTrueEnablesAgain()
		{
			s.Action<EnableHotkeys>(("enable", false));
			s.Enter();
			Assert.True(UIHotkey.HotkeysDisabled);
			s.Action<EnableHotkeys>(("enable", true));
			// HotkeysDisabled is static, so a value left over would carry into other tests.
			// Re-entering runs the false action and then the true one, which leaves hotkeys
			// enabled.
			s.Enter();
			Assert.False(UIHotkey.HotkeysDisabled);
		}

		[Fact]
		public void BannDjinnHandsTheResolvedRecordAndNothingWhenNoneResolves()
		{
			var hud = Make<UIHUD>();
			var djinn = Scene.Agent(AgentBehaviourType.Hero, ("unique", true));
			var record = s.Param("record", ParameterType.Instance, new AgentRecord(djinn));
			s.Action<BannDjinn>(("useRecordInstance", true), ("agentRecord", Scene.Ref<InstanceParameter>(record)));
			s.Enter();
			Assert.Same(record.Value, hud.BannedDjinn);
			s.Action<BannDjinn>(("agent", new ObjectParameter { Value = djinn }));
			s.Action<BannDjinn>();
			// The agent action runs after the record action. The empty action, which has nothing
			// to resolve, is expected to leave the agent's record in place. Assert.Same needs
			// CreateOrLoadAgentRecord to return the record that the action already used for this
			// unique agent.
			s.Enter();
			Assert.Same(AgentUtility.CreateOrLoadAgentRecord(djinn), hud.BannedDjinn);
		}

		[Fact]
		public void ShowDialogOnAHiddenBoxThenHideDialogBox()
		{
			// The dialog box has never woken. ShowDialog is expected to find it anyway, activate
			// it and give it the dialog.
			var box = Hidden<UIDialogBox>();
			var dialog = Scene.Asset<DialogController>();
			s.Action<ShowDialog>(("dialog", dialog));
			s.Enter();
			Assert.True(box.gameObject.activeSelf);
			Assert.Same(dialog, box.Dialog);
			s.Action<HideDialogBox>();
			s.Enter();
			Assert.False(box.gameObject.activeSelf);
		}

		[Fact]
		public void ShowChapterScreenPlaysTheVoiceOverOfTheLanguage()
		{
			var screen = Hidden<UIChapterMessageDialog>();
			var english = Make<AudioObject>();
			var german = Make<AudioObject>();
			s.Action<ShowChapterScreen>(("headline", "Day"), ("text", "Days"), ("voiceOverEnglish", english), ("voiceOverGerman", german));
			s.Enter();
			Assert.True(screen.gameObject.activeSelf);
			// For the English language, the screen is expected to show "day" and "days" from the
			// inputs "Day" and "Days", with an empty marker.
			Assert.Equal(new[] { "day", "", "days" }, new[] { screen.Headline, screen.Marker, screen.Text });
			Assert.Same(english, screen.VoiceOver);
			// The Localizer singleton outlives the test. The finally block restores English so
			// that later tests are not affected by the German setting.
			var localizer = AutoCreatedMonoBehaviourSingleton<Localizer>.Instance;
			try
			{
				Scene.Set(localizer, ("currentLanguage", "German"));
				s.Enter();
				Assert.Equal("Tag", screen.Headline);
				Assert.Same(german, screen.VoiceOver);
			}
			finally
			{
				Scene.Set(localizer, ("currentLanguage", "English"));
			}
		}

		[Fact]
		public void UnlockAchievementUnlocksTheChosenOne()
		{
			Make<SteamStatsAndAchievements>();
			s.Action<UnlockAchievement>(("achievement", AchievementType.SecondChapter));
			s.Enter();
			// Steam achievements are queried by names equal to the enum member names. Only the
			// chosen achievement is expected to be unlocked.
			global::Steamworks.SteamUserStats.GetAchievement("SecondChapter", out bool second);
			global::Steamworks.SteamUserStats.GetAchievement("FirstChapter", out bool first);
			Assert.True(second && !first);
		}
	}
}
