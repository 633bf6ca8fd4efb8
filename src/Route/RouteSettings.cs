/*
 * Defines a route's map settings: track width, quality, random encounter setup, candidate level
 * chunks, XP reward and named parameter values. It also estimates travel time and water use from
 * the width and the caravan speed.
 */
using System;
using System.Collections.Generic;
using Caravan.WorldMap;
using elbeRo.Database;
using UnityEngine;
using Caravan.Graphics;
using Caravan.GameTime;
using Caravan.Utilities;

namespace Caravan.Route
{
	/// <summary>
	/// Lower values mean better quality, running from Best at 0 to Worst at 4, with None at -1.
	/// </summary>
	public enum RouteQuality
	{
		None = - 1,
		Best = 0,
		Better = 1,
		Medium = 2,
		Worse = 3,
		Worst = 4,
	}

	public class RouteSettings : MapElementBase
	{
		[SerializeField]
		float width;

		[SerializeField]
		RouteQuality quality = RouteQuality.Medium;

		[Tooltip("Number of chunks between random encounters")]
		[SerializeField, Range(0, 10)]
		int randomEncounterSpacing = 3;
		[VerifyNotNull, VerifyContiguous]
		[SerializeField]
		List<WeightedRandomEncounterSettings> possibleRandomEncounters = new List<WeightedRandomEncounterSettings>();

		[SerializeField, Range(0f, 1f), Tooltip("Chance that a local random encounter is spawned instead of a global one.")]
		float localRandomEncounterChance = 0.5f;

		[SerializeField]
		List<LevelChunk> possibleChunks = new List<LevelChunk>();

		[SerializeField]
		int rewardXP = 100;

		[SerializeField]
		List<NamedRouteParamterValue> parameterValues = new List<NamedRouteParamterValue>();

		public int RandomEncounterSpacing
		{
			get { return randomEncounterSpacing; }
		}

		public float LocalRandomEncounterChance
		{
			get { return localRandomEncounterChance; }
		}

		public List<WeightedRandomEncounterSettings> PossibleRandomEncounters
		{
			get { return possibleRandomEncounters; }
		}

		public List<LevelChunk> PossibleChunks
		{
			get { return possibleChunks; }
		}

		public RouteQuality Quality { get { return quality; } }
		public int RewardXP { get { return rewardXP; } }

		public List<NamedRouteParamterValue> ParameterValues { get { return parameterValues; } }

		protected override void OnEnable()
		{
			base.OnEnable();
			// Replaces a null list after deserialization, so PossibleRandomEncounters returns a
			// list once the asset is enabled.
			if (possibleRandomEncounters == null) possibleRandomEncounters = new List<WeightedRandomEncounterSettings>();
		}

		public float GetTrackWidth()
		{
			return width;
		}

		/// <summary>
		/// Treats the track width as a distance and divides it by the caravan's average speed
		/// converted from km/h to m/s. For example, a width of 600 at a converted speed of 10 gives
		/// 60 seconds, and water use is then requested for that many days, with 0 as the second
		/// argument.
		/// </summary>
		public float CalculateEstimatedWaterConsumption(CaravanRecord caravan)
		{
			float estimatedSpeed = MathUtilities.ConvertKMHToMPS(caravan.GetAverageSpeed(caravan.CaravanSpeed));
			float width = GetTrackWidth();
			CaravanTime travelTime = CaravanTime.FromRealtimeSeconds(width / estimatedSpeed);

			return caravan.GetWaterConsumption(travelTime.TotalDays, 0f);
		}

		/// <summary>
		/// Uses the same width-over-speed estimate for a given speed in km/h; a speed of 0 makes
		/// the float division give infinity, or NaN when the width is also 0.
		/// </summary>
		public CaravanTime CalculateEstimatedTravelDuration(float avarageSpeed)
		{
			float estimatedSpeed = MathUtilities.ConvertKMHToMPS(avarageSpeed);
			float width = GetTrackWidth();
			return CaravanTime.FromRealtimeSeconds(width / estimatedSpeed);
		}

		[Serializable]
		public class NamedRouteParamterValue
		{
			public NamedRouteParameter parameter;
			[Range(0f, 1f)]
			public float value;
		}
	}
}
