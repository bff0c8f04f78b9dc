using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WelsaDex
{
    public static class EnumUtils
    {
        /// <summary>
        /// One entry per enum type, filled on first request.
        /// </summary>
        private static readonly Dictionary<Type, IEnumerable<object>> valueObjectsByType = new Dictionary<Type, IEnumerable<object>>();

        /// <summary>
        /// Returns a list of all values defined in the given enum.
        /// </summary>
        /// <typeparam name="TEnum">An enum type.</typeparam>
        /// <returns>A list of all values defined in the given enum.</returns>
        public static IReadOnlyList<TEnum> GetValues<TEnum>() where TEnum : struct, IConvertible // C# constraints that simulate "T : Enum".
        {
            // Each call copies into a new list, so callers cannot alter the cached sequence.
            return GetValueObjects(typeof(TEnum)).Cast<TEnum>().ToList();
        }

        /// <summary>
        /// Returns a list of all values defined in the given enum.
        /// </summary>
        /// <param name="type">An enum type.</param>
        /// <returns>A list of all values defined in the given enum.</returns>
        public static IReadOnlyList<object> GetValues(Type type)
        {
            Errors.Assert(type.IsEnum, "{0} must be an enumerated type.", "type");

            return GetValueObjects(type).ToList();
        }

        /// <summary>
        /// Returns a list of all values defined in the given enum.
        /// </summary>
        /// <param name="type">An enum type.</param>
        /// <returns>A list of all values defined in the given enum.</returns>
        public static IReadOnlyList<FieldInfo> GetValueFields(Type type)
        {
            Errors.Assert(type.IsEnum, "{0} must be an enumerated type.", "type");

            // Every enum has an instance field "value__" holding the underlying value; excluding
            // it leaves only the named members.
            return type.GetFields().Where(field => field.Name != "value__").ToList();
        }

        private static IEnumerable<object> GetValueObjects(Type type)
        {
            if (!valueObjectsByType.TryGetValue(type, out var valueObjects))
            {
                // The cached value is a deferred query over a fixed field list, so Enum.Parse runs
                // again each time it is enumerated.
                valueObjects = GetValueFields(type).Select(field => Enum.Parse(type, field.Name));
                valueObjectsByType.Add(type, valueObjects);
            }

            return valueObjects;
        }
    }
}
