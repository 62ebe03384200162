using System;
using System.Globalization;

namespace time.track.logic
{
    public static class SharedUtils
    {
        /// <summary>
        /// Reads a flag stored as a boolean, a number (0 is false) or text. Null, DBNull and any
        /// other value give the default.
        /// </summary>
        public static bool GetBool(object value, bool defaultValue = false)
        {
            var text = value == null ? "" : value.ToString();
            if (bool.TryParse(text, out var result)) return result;
            return int.TryParse(text, out var number) ? number != 0 : defaultValue;
        }

        /// <summary>
        /// Reads a date stored as a date or as text. Null, DBNull and unreadable text give the
        /// minimum date.
        /// </summary>
        public static DateTime GetDateTime(object value)
        {
            if (value is DateTime date) return date;
            return DateTime.TryParse(value == null ? "" : value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                ? date
                : GetMinimunDate();
        }

        /// <summary>
        /// Places the time of day of <paramref name="time"/> on the first instant at or after
        /// <paramref name="startOfDay"/>. With a day from 22:00 to 21:59:59 the next day, 23:00
        /// stays on the first date and 06:00 goes to the second.
        /// </summary>
        public static DateTime CorrectDate(DateTime time, DateTime startOfDay, DateTime endOfDay)
        {
            var date = startOfDay.Date.Add(time.TimeOfDay);
            return date < startOfDay ? date.AddDays(1) : date;
        }

        public static DateTime GetEndDay(DateTime date)
        {
            return date.Date.Add(new TimeSpan(23, 59, 59));
        }

        /// <summary>
        /// The date that time-of-day values are stored on, and the value of a date that is not set.
        /// </summary>
        public static DateTime GetMinimunDate()
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
