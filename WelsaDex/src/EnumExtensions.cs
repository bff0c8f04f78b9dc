using System;
using System.Collections.Generic;
using System.Linq;

namespace WelsaDex
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Takes a list of enums and ORs them together, giving you the bit mask.
        /// </summary>
        /// <typeparam name="T">An enumerated type.</typeparam>
        /// <param name="values">The list of enum values.</param>
        /// <returns>The bit mask of the enum values ORed together.</returns>
        /// <remarks>If there are duplicate values in "values", those values will only be counted once.</remarks>
        public static T ToMask<T>(this IEnumerable<T> values) where T : struct, IConvertible  // C# constraints that simulate "T : Enum".
        {
            // The constraint cannot express Enum, so a non-enum struct such as int compiles and is
            // rejected here.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type.");
            }

            var mask = 0;
            // Only defined members are tested, so an input value that equals no defined member is
            // dropped. ORing a duplicate again changes nothing. Empty input gives 0.
            foreach (var value in Enum.GetValues(typeof(T)))
            {
                if (values.Contains((T) value))
                {
                    // Member values must fit in int; Convert.ToInt32 throws OverflowException
                    // otherwise.
                    mask |= Convert.ToInt32(value);
                }
            }
            return (T) Enum.Parse(typeof(T), mask.ToString());
        }

        /// <summary>
        /// Takes a list of enums, dedupes them, and presents them as a comma separated string.
        /// </summary>
        /// <typeparam name="T">An enumerated type.</typeparam>
        /// <param name="values">The list of enum values.</param>
        /// <returns>A comma-separated string of the distinct enum values.</returns>
        public static string ToCommaSeparatedString<T>(this IEnumerable<T> values) where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type.");
            }

            // Emits underlying numbers in order of first appearance. For example, Read=1, Write=4,
            // Read gives "1,4".
            return string.Join(",", values.Distinct().Select(value => Convert.ToInt64(value)));
        }

        public static IEnumerable<T> ToValues<T>(this T flags) where T : struct, IConvertible  // C# constraints that simulate "T : Enum".
        {
            // This is an iterator, so this check runs when enumeration starts, not when the method
            // is called.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type.");
            }

            // Unboxing to int throws InvalidCastException unless the enum's underlying type is
            // exactly int.
            int inputInt = (int) (object) flags;
            foreach (var value in Enum.GetValues(typeof(T)).Cast<T>())
            {
                int valueInt = (int) (object) value;
                // Any shared bit counts, so a zero member never yields and combined members do.
                // For example, flags 1 with A=1, B=2, AB=3 yields A and AB.
                if ((valueInt & inputInt) != 0)
                {
                    yield return value;
                }
            }
        }

        /// <summary>
        /// Takes the string of comma-separated enum values and returns the deduped list of matched enums. This will gracefully handle cases
        /// where the input string contains duplicates, null strings, and empty strings. Invalid input strings, which cannot possibly match 
        /// any enum value due to case or string contents, will simply be ignored rather than throwing an exception.
        /// </summary>
        /// <typeparam name="T">An enumerated type.</typeparam>
        /// <param name="commaSeparatedFlags">A comma-separated string of enum values.</param>
        /// <returns>A deduped list of enum values </returns>
        public static IEnumerable<T> ToValues<T>(this string commaSeparatedFlags) where T : struct, IConvertible
        {
            // Runs on first enumeration, not at the call, because this is an iterator.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type.");
            }

            commaSeparatedFlags = commaSeparatedFlags ?? string.Empty;
            // Duplicates are removed by raw text, so "Read" and "1" can both yield the same value.
            // Numeric strings parse even when no member has that value.
            var flagList = commaSeparatedFlags.Split(',').Where(f => !string.IsNullOrWhiteSpace(f)).Distinct().ToArray();
            foreach (var flagString in flagList)
            {
                if (Enum.TryParse(flagString, out T flag))
                {
                    yield return flag;
                }
            }
        }
    }
}
