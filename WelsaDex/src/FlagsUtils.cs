using System;
using System.Linq;

namespace WelsaDex
{
    public static class FlagsUtils
    {
        /// <summary>
        /// The defined flags set in the value; the zero member only when the value itself is zero.
        /// </summary>
        public static TEnum[] GetApplicableValues<TEnum>(TEnum value)
            where TEnum : struct, Enum
        {
            return Enum.GetValues<TEnum>().Where(flag => Convert.ToUInt64(flag) == 0 ? Convert.ToUInt64(value) == 0 : value.HasFlag(flag)).ToArray();
        }
    }
}
