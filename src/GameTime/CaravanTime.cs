/*
 * Represents a game time or duration as a float count of minutes, with 1440 minutes to a day. It
 * splits that count into days, hours and minutes, builds display strings from them and converts to
 * and from real seconds. Only val is serialized, for both Unity and data contracts. Implicit float
 * conversions and operators on val let it be used like a number. AddHours, AddDays and AddMinutes
 * mutate the struct in place, so calling them on a copy, such as a property's returned value,
 * leaves the source unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;
using System.Runtime.Serialization;

namespace Caravan.GameTime
{
    [Serializable, DataContract]
    public struct CaravanTime
    {
        [IgnoreDataMember]
        public const int MINUTES_PER_HOUR = 60;

        [IgnoreDataMember]
        public const int MINUTES_PER_DAY = 60 * 24;
        
        [DataMember, SerializeField]
        public float val;

        public CaravanTime(float value)
        {
            val = value;
        }

        public CaravanTime(int days, int hours, int minutes)
        {
            // For example, (1, 2, 30) gives 30 + 120 + 1440 = 1590.
            val = minutes + hours * MINUTES_PER_HOUR + days * MINUTES_PER_DAY;
        }

        [IgnoreDataMember]
        public bool IsTimeOfDayOnly
        {
            // 1439.5 is a time of day, while 1440 and any negative value are not.
            get { return val >= 0 && val < MINUTES_PER_DAY; }
        }

        public static CaravanTime FromMinutes(int minutes)
        {
            return new CaravanTime
            {
                val = minutes,
            };
        }

        public static CaravanTime FromHours(int hours)
        {
            return new CaravanTime
            {
                val = hours * MINUTES_PER_HOUR,
            };
        }

        public static CaravanTime FromDays(int days)
        {
            return new CaravanTime
            {
                val = days * MINUTES_PER_DAY,
            };
        }

        [IgnoreDataMember]
        public float TotalDays
        {
            get { return val / MINUTES_PER_DAY; }
        }

        [IgnoreDataMember]
        public float TotalHours
        {
            get { return val / MINUTES_PER_HOUR; }
        }

        [IgnoreDataMember]
        public float TotalMinutes
        {
            get { return val; }
        }
        
        [IgnoreDataMember]
        public int Days
        {
            // Days, Hours and Minutes all work on the absolute value, so -90 gives 0, 1 and 30,
            // and only ToString shows the sign.
            get { return Mathf.FloorToInt(Mathf.Abs(val) / MINUTES_PER_DAY); }
        }

        [IgnoreDataMember]
        public int Hours
        {
            // For 1590: 1590 % 1440 = 150, and 150 / 60 = 2.5, floored to 2.
            get { return Mathf.FloorToInt((Mathf.Abs(val) % MINUTES_PER_DAY) / MINUTES_PER_HOUR); }
        }

        [IgnoreDataMember]
        public int Minutes
        {
            get { return Mathf.FloorToInt(Mathf.Abs(val) % MINUTES_PER_HOUR); }
        }

        [IgnoreDataMember]
        public float Remainder
        {
            // The fraction of a minute, such as 0.5 for 1590.5.
            get { return Mathf.Abs(val) % 1; }
        }

        public CaravanTime GetTimeOfDay()
        {
            // Also uses the absolute value, so 3000 gives 120 and -90 gives 90, not 1350; the
            // float converts back implicitly.
            return Mathf.Abs(val) % MINUTES_PER_DAY;
        }

        public void AddHours(int hours)
        {
            val += hours * MINUTES_PER_HOUR;
        }

        public void AddDays(int days)
        {
            val += days * MINUTES_PER_DAY;
        }

        public void AddMinutes(int minutes)
        {
            val += minutes;
        }

        public override int GetHashCode()
        {
            return val.GetHashCode();
        }

        public override bool Equals(object other)
        {
            // A null or a boxed float is not a CaravanTime and gives false.
            if (!(other is CaravanTime))
            {
                return false;
            }
            CaravanTime otherTime = (CaravanTime)other;
            // float.Equals counts NaN equal to NaN, while the == operator below uses float ==,
            // where it is not.
            return val.Equals(otherTime.val);
        }

        public override string ToString()
        {
            // 1590 gives "1d 02h 30m", -90 gives "- 01h 30m" and -1500 gives "-1d 01h 00m". Under a
            // day and not negative, the text starts with a space.
            return (val < 0 ? "-" : string.Empty) + (Days != 0 ? Days + "d" : string.Empty) + " " + string.Format("{0:00}",Hours) + "h " + string.Format("{0:00}",Minutes) + "m";
        }

        public string GetLocalized()
        {
            StringBuilder timeString = new StringBuilder();
            if (Days != 0)
            {
                timeString.Append(Days.ToString());
                timeString.Append(" ");
                // Minutes are left out: 1590 gives 1, the Day text, 2 and the Hours text, and a
                // value under one hour gives an empty string.
                timeString.Append(Days == 1 ? Localizer.Get("Day") : Localizer.Get("Days"));
            }
            if (Hours != 0)
            {
                if (Days != 0)
                {
                    timeString.Append(" ");
                }
                timeString.Append(Hours.ToString());
                timeString.Append(" ");
                timeString.Append(Hours == 1 ? Localizer.Get("Hour") : Localizer.Get("Hours"));
            }

            return timeString.ToString();
        }

        public string GetLocalizedShort()
        {
            // Shows no minutes and, unlike ToString, no zero padding: 1590 gives "1d 2h".
            StringBuilder timeString = new StringBuilder();
            if (Days != 0)
            {
                timeString.Append(Days.ToString());
                timeString.Append("d");
            }
            if (Hours != 0)
            {
                if (Days != 0)
                {
                    timeString.Append(" ");
                }
                timeString.Append(Hours.ToString());
                timeString.Append("h");
            }

            return timeString.ToString();
        }

        public string GetRemainderString()
        {
            // For example, a remainder of 0.25 gives ".250". A remainder that rounds to a whole
            // minute gives ".999", as Minutes does not count that minute.
            return string.Format(".{0:000}", Mathf.Min(Mathf.RoundToInt(Remainder * 1000), 999));
        }

        public static CaravanTime FromRealtimeSeconds(float seconds)
        {
            // NormalSpeed acts as game minutes per real second, so a speed of 2 turns 30 seconds
            // into 60 minutes; needs the GameTimeManager singleton to exist.
            return MonoBehaviourSingleton<GameTimeManager>.Instance.NormalSpeed * seconds;
        }

        public float ToRealtimeSeconds()
        {
            // Inverse of FromRealtimeSeconds for the same NormalSpeed.
            return val / MonoBehaviourSingleton<GameTimeManager>.Instance.NormalSpeed;
        }

        public static CaravanTime operator +(CaravanTime t1, CaravanTime t2)
        {
            return new CaravanTime
            {
                val = t1.val + t2.val
            };
        }

        public static CaravanTime operator -(CaravanTime t1, CaravanTime t2)
        {
            return new CaravanTime
            {
                val = t1.val - t2.val
            };
        }

        public static bool operator ==(CaravanTime t1, CaravanTime t2)
        {
            return t1.val == t2.val;
        }

        public static bool operator !=(CaravanTime t1, CaravanTime t2)
        {
            return t1.val != t2.val;
        }

        public static bool operator >(CaravanTime t1, CaravanTime t2)
        {
            return t1.val > t2.val;
        }

        public static bool operator >=(CaravanTime t1, CaravanTime t2)
        {
            return t1.val >= t2.val;
        }

        public static bool operator <(CaravanTime t1, CaravanTime t2)
        {
            return t1.val < t2.val;
        }

        public static bool operator <=(CaravanTime t1, CaravanTime t2)
        {
            return t1.val <= t2.val;
        }
        
        public static implicit operator float(CaravanTime t)
        {
            return t.val;
        }
        
        /// <summary>
        /// Lets literals such as 480 initialize fields and lets float arithmetic results be
        /// assigned directly.
        /// </summary>
        public static implicit operator CaravanTime(float t)
        {
            return new CaravanTime
            {
                val = t
            };
        }
    }

    /// <summary>
    /// Marker with no members of its own, placed on fields such as GameSettings' initial time.
    /// </summary>
    public class CaravanTimeOfDayOnlyAttribute : PropertyAttribute
    {
        public CaravanTimeOfDayOnlyAttribute()
        {
        }
    }
}
