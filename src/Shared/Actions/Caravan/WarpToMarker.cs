/*
 * Moves the player's caravan to a chosen marker: it rebuilds the route from that marker and then
 * enters the marker's encounter.
 */
using UnityEngine;
using Caravan.DialogSystem;
using Caravan.QuestSystem;
using Caravan.UI.Dialogs;
using Caravan.Encounter;
using Caravan.Location;
using Caravan.Graphics;
using elbeRo.Statemachine;

namespace Caravan.Shared.Actions.Caravan
{
    [AddComponentMenu("Caravan/Warp to Marker")]
    public class WarpToMarker : CaravanAction
    {
        [SerializeField, Parameter(ClassType = typeof(MarkerSettings))]
        private ObjectParameter marker;
        
        public override void OnStateEnter()
        {
            base.OnStateEnter();

            var routeManager = RouteManager.Instance;
            var startMarker = routeManager.StartMarker;
            // The old start marker's dead zone is left before the route is destroyed, because the
            // rebuild replaces that marker.
            LocalPlayer.Instance.CaravanController.LeaveEncounterDeadZone(startMarker.Record);
            routeManager.DestroyRoute(true, true);
            routeManager.GenerateRoute(marker.Value as MarkerSettings);
            // StartMarker is read again because GenerateRoute replaces it. The caravan warps to
            // the new marker, which gets its encounter-reached call before the player enters its
            // encounter.
            startMarker = routeManager.StartMarker;
            LocalPlayer.Instance.CaravanController.Warp(startMarker.transform.position);
            startMarker.OnEncounterReached();
            LocalPlayer.Instance.EnterEncounter(startMarker.MarkerRecord);
        }
    }
}
