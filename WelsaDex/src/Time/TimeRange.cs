using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;

namespace WelsaDex.Time
{
    /// <summary>
    /// TimeRange describes a time range that can be utilzied by other code when querying time based sources for time based objects.
    /// </summary>
    [DebuggerDisplay("{StartsOn?.ToString(\"g\")} - {EndsBefore?.ToString(\"g\")}")]
    public class TimeRange : IEquatable<TimeRange>
    {
        /// <summary>
        /// Gets a time range for a UTC day.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <param name="month">The month in the range of 1 to 12.</param>
        /// <param name="day">The day.</param>
        /// <returns>A time range for the UTC day.</returns>
        public static TimeRange GetDay (int year, int month, int day)
        {
            return new TimeRange (DateTimeOffsetUtilities.GetStart (year, month, day), DateTimeOffsetUtilities.GetEnd (year, month, day));
        }

        /// <summary>
        /// Gets a time range for a UTC month.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <param name="month">The month in the range of 1 to 12.</param>
        /// <returns>A time range for the UTC month.</returns>
        public static TimeRange GetMonth (int year, int month)
        {
            return new TimeRange (DateTimeOffsetUtilities.GetStart (year, month), DateTimeOffsetUtilities.GetEnd (year, month));
        }

        /// <summary>
        /// Gets a time range for a UTC day.
        /// </summary>
        /// <param name="dateTimeOffset">The date to use for the day.</param>
        /// <returns>A time range for the UTC day.</returns>
        public static TimeRange GetUtcDay (DateTimeOffset dateTimeOffset)
        {
            var utcDayStart = DateTimeOffsetUtilities.GetStartOfUtcDay (dateTimeOffset);
            // Adding one day to the UTC start puts the exclusive end at the next midnight, so
            // consecutive days tile with no gap or shared instant.
            return new TimeRange (utcDayStart, utcDayStart.AddDays (1));
        }

        /// <summary>
        /// Gets a time range for a UTC month.
        /// </summary>
        /// <param name="dateTimeOffset">The date to use for the month.</param>
        /// <returns>A time range for the UTC month.</returns>
        public static TimeRange GetUtcMonth (DateTimeOffset dateTimeOffset)
        {
            var utcMonthStart = DateTimeOffsetUtilities.GetStartOfUtcMonth (dateTimeOffset);
            // AddMonths(1) on the first of a month yields the next first whatever the month
            // length, 28 to 31 days.
            return new TimeRange (utcMonthStart, utcMonthStart.AddMonths (1));
        }

        /// <summary>
        /// Gets a time range for a UTC year.
        /// </summary>
        /// <param name="dateTimeOffset">The date to use for the year.</param>
        /// <returns>A time range for the UTC year.</returns>
        public static TimeRange GetUtcYear (DateTimeOffset dateTimeOffset)
        {
            var utcYearStart = DateTimeOffsetUtilities.GetStartOfUtcYear (dateTimeOffset);
            return new TimeRange (utcYearStart, utcYearStart.AddYears (1));
        }

        /// <summary>
        /// Gets a time range for a year.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <returns>A time range for the year.</returns>
        public static TimeRange GetYear (int year)
        {
            return new TimeRange (DateTimeOffsetUtilities.GetStart (year), DateTimeOffsetUtilities.GetEnd (year));
        }

        /// <summary>
        /// Gets a time range representing the UTC month prior to the current month.
        /// </summary>
        /// <value>The last UTC month.</value>
        public static TimeRange LastUtcMonth
        {
            // AddMonths clamps the day to the target month's length, so a 31st becomes the
            // previous month's last day and still lands in that month.
            get { return GetUtcMonth (DateTimeOffset.UtcNow.AddMonths (-1)); }
        }

        /// <summary>
        /// Gets a time range representing the UTC year prior to the current year.
        /// </summary>
        /// <value>The last UTC year.</value>
        public static TimeRange LastUtcYear
        {
            get { return GetUtcYear (DateTimeOffset.UtcNow.AddYears (-1)); }
        }

        /// <summary>
        /// Gets a time range representing the current UTC month.
        /// </summary>
        /// <value>This UTC month.</value>
        public static TimeRange ThisUtcMonth
        {
            get { return GetUtcMonth (DateTimeOffset.UtcNow); }
        }

        /// <summary>
        /// Gets a time range representing the current UTC year.
        /// </summary>
        /// <value>The current UTC year.</value>
        public static TimeRange ThisUtcYear
        {
            get { return GetUtcYear (DateTimeOffset.UtcNow); }
        }

        /// <summary>
        /// Gets a time range representing today in UTC.
        /// </summary>
        /// <value>Today in UTC.</value>
        public static TimeRange UtcToday
        {
            // Every access reads the clock again, so two reads around midnight UTC can return
            // different days.
            get { return GetUtcDay (DateTimeOffset.UtcNow); }
        }

        /// <summary>
        /// Gets a time range representing yesterday in UTC.
        /// </summary>
        /// <value>Yesterday in UTC.</value>
        public static TimeRange UtcYesterday
        {
            get { return GetUtcDay (DateTimeOffset.UtcNow.AddDays (-1)); }
        }

        /// <summary>
        /// Only these string forms are serialized. Besides the constructors, these public setters
        /// are the only way to change an endpoint.
        /// </summary>
        [XmlElement ("EndsBefore")]
        public string EndsBeforeXml
        {
            // The round-trip "o" format keeps ticks and offset, so Parse restores an equal value.
            // A missing end gives a null string, which XmlSerializer omits.
            get { return EndsBefore?.ToString ("o"); }
            // An absent element leaves the end unbounded because the setter is not called; an
            // empty or malformed value makes Parse throw.
            set { EndsBefore = DateTimeOffset.Parse (value); }
        }

        [XmlElement ("StartsOn")]
        public string StartsOnXml
        {
            get { return StartsOn?.ToString ("o"); }
            set { StartsOn = DateTimeOffset.Parse (value); }
        }

        [XmlIgnore]
        public DateTimeOffset? EndsBefore { get; private set; }
        [XmlIgnore]
        public DateTimeOffset? StartsOn { get; private set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It leaves both ends null,
        /// which every member treats as an unbounded side.
        /// </summary>
        public TimeRange ()
        {
        }

        /// <summary>
        /// Creates a new time range.
        /// </summary>
        /// <param name="startsOn">The start of the range.</param>
        /// <param name="endsBefore">The end of the range, which is not inclusive.</param>
        public TimeRange (DateTimeOffset? startsOn, DateTimeOffset? endsBefore)
        {
            EndsBefore = endsBefore;
            StartsOn = startsOn;
        }

        /// <summary>
        /// Determines if the specified time is contained within this time range.
        /// </summary>
        /// <param name="time">The time to test.</param>
        /// <returns><c>true</c> if the specified time is contained within this time range, <c>false</c> otherwise.</returns>
        public bool Contains (DateTimeOffset time)
        {
            // The range is half-open, [StartsOn, EndsBefore). A missing side is unbounded, so a
            // range with neither end contains every time.
            if (StartsOn.HasValue)
            {
                if (time < StartsOn.Value)
                {
                    return false;
                }
            }

            if (EndsBefore.HasValue)
            {
                // ">=" excludes the end itself, so two adjacent day ranges never both contain the
                // same midnight.
                if (time >= EndsBefore.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a new time range decreasing the final endpoint by a timespan.
        /// </summary>
        /// <param name="timeSpan">The duration to end the time range sooner.</param>
        /// <returns>A new time range with the adjusted ending.</returns>
        public TimeRange EndingEarlier (TimeSpan timeSpan)
        {
            if (!EndsBefore.HasValue)
            {
                throw new InvalidOperationException ("Time range must have an existing end to shorten.");
            }

            // The result is not compared with StartsOn; shortening past the start gives a range
            // that contains no time. Shifting beyond DateTimeOffset's range throws
            // ArgumentOutOfRangeException.
            return new TimeRange (StartsOn, EndsBefore.Value - timeSpan);
        }

        /// <summary>
        /// Returns a new time range extending the final endpoint by a timespan.
        /// </summary>
        /// <param name="timeSpan">The duration to end the time range later.</param>
        /// <returns>A new time range with the adjusted ending.</returns>
        public TimeRange EndingLater (TimeSpan timeSpan)
        {
            if (!EndsBefore.HasValue)
            {
                throw new InvalidOperationException ("Time range must have an existing end to extend.");
            }

            return new TimeRange (StartsOn, EndsBefore.Value + timeSpan);
        }

        /// <summary>
        /// Checks if the given time range overlaps with this time range.
        /// </summary>
        /// <param name="timeRange">The time range to check if there is overlap.</param>
        /// <returns>True if there is any overlap for the supplied time range.</returns>
        public bool Overlaps (TimeRange timeRange)
        {
            Errors.AssertNotNull (timeRange, nameof (timeRange));

            // compare 2 time ranges, if the time range passed in is not null
            // use >= & <= to check the time starts on & ends before time because
            // : the time range formatted for querying purposes only
            if (StartsOn.HasValue)
            {
                if (timeRange.EndsBefore.HasValue)
                {
                    // Ends are exclusive, so a range ending exactly at this start only touches it
                    // and does not overlap. A missing endpoint on either side never rules out
                    // overlap.
                    if (timeRange.EndsBefore.Value <= StartsOn.Value)
                    {
                        return false;
                    }
                }
            }

            if (EndsBefore.HasValue)
            {
                if (timeRange.StartsOn.HasValue)
                {
                    // Same rule at the other end: a range starting exactly at EndsBefore lies
                    // wholly after this one.
                    if (timeRange.StartsOn.Value >= EndsBefore.Value)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a new time range extending the start endpoint by a timespan.
        /// </summary>
        /// <param name="timeSpan">The duration to start the time range sooner.</param>
        /// <returns>A new time range with the adjusted start.</returns>
        public TimeRange StartingEarlier (TimeSpan timeSpan)
        {
            if (!StartsOn.HasValue)
            {
                throw new InvalidOperationException ("Time range must have an existing start to add to.");
            }

            // The sign of the span is not checked; a negative span moves the start later.
            return new TimeRange (StartsOn.Value - timeSpan, EndsBefore);
        }

        /// <summary>
        /// Returns a new time range reducing the start endpoint by a timespan.
        /// </summary>
        /// <param name="timeSpan">The duration to start the time range later.</param>
        /// <returns>A new time range with the adjusted start.</returns>
        public TimeRange StartingLater (TimeSpan timeSpan)
        {
            if (!StartsOn.HasValue)
            {
                throw new InvalidOperationException ("Time range must have an existing end to reduce from.");
            }

            // StartsOn has a value here, so the lifted addition never produces null.
            return new TimeRange (StartsOn + timeSpan, EndsBefore);
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="timeRange">The time range to compare to.</param>
        /// <returns>true if <paramref name="timeRange" /> equals the value of this instance; otherwise, false.</returns>
        public bool Equals (TimeRange timeRange)
        {
            // Nullable Equals treats two missing ends as equal. DateTimeOffset compares instants,
            // so the same moment written with different offsets is equal.
            return timeRange != null && StartsOn.Equals (timeRange.StartsOn) && EndsBefore.Equals (timeRange.EndsBefore);
        }

        public override bool Equals (object obj)
        {
            return Equals (obj as TimeRange);
        }

        public override int GetHashCode ()
        {
            // DateTimeOffset also hashes by instant, which keeps this consistent with Equals
            // across offsets.
            return new Tuple<DateTimeOffset?, DateTimeOffset?> (StartsOn, EndsBefore).GetHashCode ();
        }
    }
}
