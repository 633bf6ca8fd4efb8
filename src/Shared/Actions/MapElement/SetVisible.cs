/*
 * Action for dialogs, quests and statemachines that shows or hides a route or an encounter on the
 * world map by setting IsActive on its created or loaded record. It can also announce the change
 * with a set-visible event. Map elements of any other kind are ignored.
 */
using Caravan.Agent;
using Caravan.DialogSystem;
using Caravan.QuestSystem;
using Caravan.WorldMap;

using elbeRo.Serialization;
using elbeRo.Statemachine;

using Parameter=elbeRo.Statemachine.ParameterAttribute;

using ObjectParameter=elbeRo.Statemachine.ObjectParameter;

using UnityEngine;

namespace Caravan.Shared.Actions.MapElement
{
	[AddComponentMenu("MapElement/SetVisible")]
	public class SetVisible : SerializedAction, IDialogAction, IQuestAction, IAction, IStatemachineAction
	{
		[VerifyNotNull]
		[SerializeField]
		[@Parameter(AllowedType=Parameter.Type.All, ClassType=typeof(MapElementBase))]
		private ObjectParameter mapElement;

		[SerializeField]
		private BoolParameter visible = true;

		/// <summary>
		/// When set, the event is sent on every run, whether the element is being shown or hidden.
		/// </summary>
		[SerializeField]
		private BoolParameter notifyWhenVisible = false;

		public override void OnStateEnter()
		{
			base.OnStateEnter();
			var mapElement = this.mapElement.Value as MapElementBase;
			if(mapElement)
			{
				// Routes and encounters use different record types, so each branch creates or
				// loads its own record before setting it.
				if(mapElement is Route.RouteSettings)
				{
					var routeRecord = Route.RouteUtility.CreateOrLoadRecord(mapElement as Route.RouteSettings);
					if(routeRecord)
					{
						routeRecord.IsActive = visible.Value;
						if(notifyWhenVisible)
						{
							Singleton<EventSystem>.Instance.SendEvent<Events.WorldMap.SetVisibleEvent>(e =>
							{
								e.WorldMapElement = routeRecord;
								// The event carries the record, not the settings asset.
								e.Visible = visible;
							});
						}
					}
				}
				else if(mapElement is global::Caravan.Encounter.EncounterSettings)
				{
					var encounterRecord = global::Caravan.Encounter.EncounterUtility.CreateOrLoadRecord(mapElement as global::Caravan.Encounter.EncounterSettings);
					if(encounterRecord)
					{
						encounterRecord.IsActive = visible.Value;
						if(notifyWhenVisible)
						{
							Singleton<EventSystem>.Instance.SendEvent<Events.WorldMap.SetVisibleEvent>(e =>
								{
									e.WorldMapElement = encounterRecord;
									e.Visible = visible;
								});
						}
					}
				}
			}
		}
	}
}
