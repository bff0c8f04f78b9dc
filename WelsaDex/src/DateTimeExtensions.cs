/*
 * Extension methods that turn DateTime values into Unix epoch offsets and back, convert them to
 * UTC from an optional source zone, and drop sub-second ticks. ConvertDateTimeToUtc calls
 * FixInvalidTime first, so that an Unspecified time falling in a skipped daylight-saving gap of
 * the zone is moved forward before conversion.
 */
using WelsaDex.Diagnostics;
using System;

namespace WelsaDex
{
    public static class DateTimeExtensions
    {
        public static long ToUnixTimestampInMilliseconds(this DateTime date)
        {
            // The epoch here has Unspecified kind, so the subtraction ignores date's Kind.
            // Convert.ToInt64 rounds fractional milliseconds to the nearest whole value.
            return Convert.ToInt64((date - new DateTime(1970, 1, 1)).TotalMilliseconds);
        }

        public static long ToUnixTimestampInSeconds(this DateTime date)
        {
            // Integer division truncates toward zero, so times before 1970 move toward the epoch.
            return date.ToUnixTimestampInMilliseconds() / 1000;
        }

        public static DateTime FromUnixTimeMilliseconds(this long milliseconds, DateTimeKind dateTimeKind = DateTimeKind.Unspecified)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, 0, dateTimeKind).AddMilliseconds(milliseconds);
        }

        public static DateTime ConvertDateTimeToUtc(this DateTime dateTime, TimeZoneInfo sourceTimeZone = null)
        {
            // Utc and Local values already carry their zone, so sourceTimeZone is ignored for
            // them.
            if (dateTime.Kind != DateTimeKind.Unspecified)
            {
                return TimeZoneInfo.ConvertTimeToUtc(dateTime);
            }

            // An Unspecified value with no zone comes back unchanged and still Unspecified.
            if (sourceTimeZone == null)
            {
                return dateTime;
            }

            // Always fix source time that's out of range first.
            // Otherwise, ConvertTimeToUtc will return ArgumentException,
            // "Argument must be initialized to Utc if base UtcOffset is Utc".
            return TimeZoneInfo.ConvertTimeToUtc(FixInvalidTime(sourceTimeZone, dateTime), sourceTimeZone);
        }

        /// <summary>
        /// Truncate milliseconds to nearest second.
        /// </summary>
        /// <param name="dateTime">Datetime to be truncate.</param>
        /// <returns>Datetime that has no millisecond.</returns>
        public static DateTime TruncateMilliseconds(this DateTime dateTime)
        {
            if (DateTime.MinValue == dateTime || DateTime.MaxValue == dateTime)
            {
                return dateTime;
            }

            // Subtracting the remainder of the ticks per second removes every sub-second tick, so
            // 12:00:05.750 becomes 12:00:05.000.
            return dateTime.AddTicks(-(dateTime.Ticks % TimeSpan.TicksPerSecond));
        }

        private static DateTime FixInvalidTime(TimeZoneInfo timeZoneInfo, DateTime dateTime)
        {
            if (timeZoneInfo == null || !timeZoneInfo.IsInvalidTime(dateTime))
            {
                return dateTime;
            }

            Log.Warning("Date time is invalid, date time : {dateTime}, time zone: {timeZone}", dateTime.ToString(), timeZoneInfo.StandardName);
            // Adds 1, then 2, then 3 hours and so on, cumulatively and up to 21 hours in all,
            // stopping at the first valid time. After six tries the last value is returned even if
            // it is still invalid.
            for (var i = 1; i <= 6; i++)
            {
                if (!timeZoneInfo.IsInvalidTime(dateTime))
                {
                    break;
                }

                dateTime = dateTime.AddHours(i);
            }

            Log.Warning("Date time is invalid, modified to {dateTime}.", dateTime.ToString());
            return dateTime;
        }
    }
}
