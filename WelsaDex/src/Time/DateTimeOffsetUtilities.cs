using System;

namespace WelsaDex.Time
{

	/// <summary>
	/// Helpers to work with <see cref="System.DateTimeOffset.UtcNow"/> and UTC date boundaries.
	/// </summary>
	public static class DateTimeOffsetUtilities
	{
		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the end of the input date.
		/// </summary>
		/// <param name="year">The year component of the date.</param>
		/// <param name="month">The month component of the date.</param>
		/// <param name="day">The day component of the date.</param>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the start of the day following the input day.</returns>
		public static DateTimeOffset GetEnd(
			int year,
			int month,
			int day)
			=> DateTimeOffsetUtilities
				.GetStart(year: year, month: month, day: day)
				.AddDays(days: 1);

		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the end of the input month.
		/// </summary>
		/// <param name="year">The year component of the month.</param>
		/// <param name="month">The month component of the month. (1-based)</param>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the start of the month following the input month.</returns>
		public static DateTimeOffset GetEnd(
			int year,
			int month)
			=> DateTimeOffsetUtilities
				.GetStart(year: year, month: month)
				.AddMonths(months: 1);

		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the end of the input year.
		/// </summary>
		/// <param name="year">The year component of the year.</param>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the start of the year following the input year.</returns>
		public static DateTimeOffset GetEnd(
			int year)
			=> DateTimeOffsetUtilities
				.GetStart(year: year)
				.AddYears(years: 1);

		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the input date, at the start of the day.
		/// </summary>
		/// <param name="year">The year component of the date.</param>
		/// <param name="month">The month component of the date.</param>
		/// <param name="day">The day component of the date.</param>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the first second of the input day.</returns>
		public static DateTimeOffset GetStart(
			int year,
			int month,
			int day)
			=> new DateTimeOffset(
				year: year,
				month: month,
				day: day,
				hour: 0,
				minute: 0,
				second: 0,
				offset: TimeSpan.Zero);

		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the input month, at the start of the month.
		/// </summary>
		/// <param name="year">The year component of the month.</param>
		/// <param name="month">The month component of the month. (1-based)</param>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the first second of the input month.</returns>
		public static DateTimeOffset GetStart(
			int year,
			int month)
			=> DateTimeOffsetUtilities.GetStart(
				year: year,
				month: month,
				day: 1);

		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the input year, at the start of the year.
		/// </summary>
		/// <param name="year">The year component of the year.</param>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the first second of the input year.</returns>
		public static DateTimeOffset GetStart(
			int year)
			=> DateTimeOffsetUtilities.GetStart(
				year: year,
				month: 1);
		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the input <paramref name="dateTimeOffset"/>, at the first second of the UTC date.
		/// </summary>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the first second of the UTC date.</returns>
		/// <param name="dateTimeOffset"></param>
		public static DateTimeOffset GetStartOfUtcDay(
			DateTimeOffset dateTimeOffset)
		{
			// The UTC conversion comes first, so the date parts are taken from the UTC calendar
			// date rather than the local date in the input's offset. For example, 2020-03-01 01:00
			// at +02:00 gives 2020-02-29.
			var dateTime = dateTimeOffset.UtcDateTime;

			// Building through GetStart(year, month, day) makes the result carry offset zero and a
			// midnight time. Any sub-second part of the input is dropped.
			return DateTimeOffsetUtilities.GetStart(
				year: dateTime.Year,
				month: dateTime.Month,
				day: dateTime.Day);
		}
		
		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the input <paramref name="dateTimeOffset"/> month, at the first second of the UTC month.
		/// </summary>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the first second of the UTC month.</returns>
		/// <param name="dateTimeOffset"></param>
		public static DateTimeOffset GetStartOfUtcMonth(
			DateTimeOffset dateTimeOffset)
		{
			// The month is read after converting to UTC, so an instant early on the first day of a
			// month at a positive offset can fall in the previous UTC month.
			var dateTime = dateTimeOffset.UtcDateTime;

			// Day defaults to 1 through the two-argument overload. The result is the first
			// midnight of the UTC month at offset zero.
			return DateTimeOffsetUtilities.GetStart(
				year: dateTime.Year,
				month: dateTime.Month);
		}
		
		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the input <paramref name="dateTimeOffset"/> year, at the first second of the UTC year.
		/// </summary>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the first second of the UTC year.</returns>
		/// <param name="dateTimeOffset"></param>
		public static DateTimeOffset GetStartOfUtcYear(
			DateTimeOffset dateTimeOffset)
			=> DateTimeOffsetUtilities.GetStart(
				year: dateTimeOffset.UtcDateTime.Year);

		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the current UTC date, at the first second of the day.
		/// </summary>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the first second of the current day in UTC.</returns>
		public static DateTimeOffset StartOfUtcDay
			=> GetStartOfUtcDay(
				dateTimeOffset: DateTimeOffset.UtcNow);

		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the current UTC month, at the first second of the month.
		/// </summary>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the first second of the current month in UTC.</returns>
		public static DateTimeOffset StartOfUtcMonth
			=> GetStartOfUtcMonth(
				dateTimeOffset: DateTimeOffset.UtcNow);

		/// <summary>
		/// Gets <see cref="DateTimeOffset"/> that represents the current UTC year, at the first second of the year.
		/// </summary>
		/// <returns>A <see cref="DateTimeOffset" /> instance set to the first second of the current year in UTC.</returns>
		public static DateTimeOffset StartOfUtcYear
			=> GetStartOfUtcYear(
				dateTimeOffset: DateTimeOffset.UtcNow);
	}

}
