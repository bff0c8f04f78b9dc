// Stand-in for the two web services (the management service and the migration service) that cannot be reached here.
// Value handling for the in-memory store: conversion of filter values to property types, comparison, wildcards.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace StandInServer
{
    internal static class Query
    {
        public static DateTime ToUtc(DateTime value)
        {
            return value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }

        public static bool TryCoerce(object value, Type target, out object result)
        {
            result = value;
            if (value == null)
            {
                return true;
            }
            Type type = Nullable.GetUnderlyingType(target) ?? target;
            if (type.IsInstanceOfType(value))
            {
                return true;
            }
            try
            {
                string text = value as string;
                if (type.IsEnum)
                {
                    result = text != null || value.GetType().IsEnum ? Enum.Parse(type, value.ToString(), true) : Enum.ToObject(type, value);
                }
                else if (type == typeof(Guid))
                {
                    result = Guid.Parse(value.ToString());
                }
                else if (type == typeof(DateTime))
                {
                    result = text != null ? DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces) : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                }
                else if (type == typeof(string))
                {
                    result = Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                else if (type == typeof(bool) && text != null)
                {
                    result = bool.Parse(text);
                }
                else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                {
                    result = Convert.ChangeType(value.GetType().IsEnum ? Convert.ToInt64(value) : value, type, CultureInfo.InvariantCulture);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException)
            {
                result = value;
                return false;
            }
        }

        // Orders like SQL with a case-insensitive collation; null sorts first.
        public static int Compare(object left, object right)
        {
            if (left == null || right == null)
            {
                return left == null ? (right == null ? 0 : -1) : 1;
            }
            if (left.GetType() != right.GetType() && TryCoerce(right, left.GetType(), out object converted))
            {
                right = converted;
            }
            if (left is string || right is string || left.GetType() != right.GetType())
            {
                return string.Compare(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            }
            if (left is DateTime l && right is DateTime r)
            {
                return ToUtc(l).CompareTo(ToUtc(r));
            }
            if (left is Enum)
            {
                return Convert.ToInt64(left).CompareTo(Convert.ToInt64(right));
            }
            return left is IComparable comparable ? comparable.CompareTo(right) : string.CompareOrdinal(left.ToString(), right.ToString());
        }

        // '*' (management service) and '%' (migration service) match any run of characters.
        public static bool Like(object value, object pattern)
        {
            if (value == null || pattern == null)
            {
                return false;
            }
            string expression = "^" + Regex.Escape(Convert.ToString(pattern, CultureInfo.InvariantCulture)).Replace("\\*", ".*").Replace("%", ".*") + "$";
            return Regex.IsMatch(Convert.ToString(value, CultureInfo.InvariantCulture), expression, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
