using System;
using UnityEngine;

namespace Caravan.GameTime
{
	/// <summary>
	/// The periods of a day; a mask may combine several.
	/// </summary>
	[Flags]
	public enum DayPeriod
	{
		Morning = 1,
		Afternoon = 2,
		Evening = 4,
		Night = 8,
	}

	/// <summary>
	/// Sent when the day period changes.
	/// </summary>
	public class DayPeriodEvent
	{
	}

	/// <summary>
	/// The game clock. It starts at GameSettings.InitialTime and runs NormalSpeed game minutes per
	/// real second.
	/// </summary>
	public class GameTimeManager : MonoBehaviourSingleton<GameTimeManager>
	{
		// Each period starts at its hour and lasts until the next one starts.
		static readonly DayPeriod[] periods = { DayPeriod.Morning, DayPeriod.Afternoon, DayPeriod.Evening, DayPeriod.Night };
		static readonly int[] startHours = { 6, 12, 18, 22 };

		[SerializeField]
		float normalSpeed = 1f;

		CaravanTime time;

		public float NormalSpeed
		{
			get { return normalSpeed; }
		}

		public CaravanTime Time
		{
			get { return time; }
		}

		public DayPeriod Period
		{
			get
			{
				int hour = time.GetTimeOfDay().Hours;
				int i = Array.FindLastIndex(startHours, start => start <= hour);
				return periods[i < 0 ? periods.Length - 1 : i];
			}
		}

		protected override void Awake()
		{
			base.Awake();
			time = GameSettings.InitialTime;
		}

		void Update()
		{
			SetGameTime(time + CaravanTime.FromRealtimeSeconds(UnityEngine.Time.deltaTime));
		}

		/// <summary>
		/// Replaces the clock; a change of period sends DayPeriodEvent.
		/// </summary>
		public void SetGameTime(CaravanTime value)
		{
			DayPeriod before = Period;
			time = value;
			if (Period != before)
			{
				Singleton<EventSystem>.Instance.SendEvent<DayPeriodEvent>(e => { });
			}
		}

		/// <summary>
		/// The time of day at which the period starts; for a mask, the first of its periods in the day.
		/// </summary>
		public static CaravanTime GetTimeOfDay(DayPeriod period)
		{
			int i = Array.FindIndex(periods, p => (period & p) != 0);
			return CaravanTime.FromHours(i < 0 ? 0 : startHours[i]);
		}
	}
}
