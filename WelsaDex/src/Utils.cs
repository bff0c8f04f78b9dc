using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using WelsaDex.Diagnostics;

namespace WelsaDex
{
    /// <summary>
    /// General helpers; each one can be called as Utils.X(value) or as value.X().
    /// </summary>
    public static class Utils
    {
        public static bool IsNull(this object o)
        {
            return o == null;
        }

        public static bool IsNotNull(this object o)
        {
            return o != null;
        }

        /// <summary>
        /// True when the sequence is not null and holds at least one element.
        /// </summary>
        public static bool HasData(this IEnumerable enumerable)
        {
            return enumerable != null && enumerable.Cast<object>().Any();
        }

        /// <summary>
        /// Invariant-culture text of the value; null gives an empty string.
        /// </summary>
        public static string SafeToStringNeutral(this object o)
        {
            return Convert.ToString(o, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        public static string Format(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// Like Format, but a bad format string or missing arguments give the raw format instead of an exception.
        /// </summary>
        public static string SafeFormatNeutral(string format, params object[] args)
        {
            try
            {
                return args.HasData() ? Format(format, args) : format;
            }
            catch (FormatException)
            {
                return format;
            }
        }

        /// <summary>
        /// Replaces each {name} placeholder with the value of that name in the dictionary.
        /// </summary>
        public static string NamedFormat(string format, Dictionary<string, string> values)
        {
            return values.Aggregate(format, (result, pair) => result.Replace("{" + pair.Key + "}", pair.Value));
        }

        public static bool EqualsNeutral(string a, string b, CompareOptions compareOptions)
        {
            return CultureInfo.InvariantCulture.CompareInfo.Compare(a, b, compareOptions) == 0;
        }

        public static void Sleep(TimeSpan timeSpan, string reason)
        {
            Log.Verbose("{reason}sleeping for {timeSpan}.", reason, timeSpan);
            Thread.Sleep(timeSpan);
        }

        /// <summary>
        /// Byte count as text in the largest fitting unit, e.g. 104857600 gives "100MB".
        /// </summary>
        public static string Quantify(float bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB", "PB" };
            int unit = 0;
            for (; bytes >= 1024 && unit < units.Length - 1; unit++) bytes /= 1024;
            return Format("{0:0.##}{1}", bytes, units[unit]);
        }

        /// <summary>
        /// A request for the named assembly that fails to bind is answered with the loaded copy of it, if that one is
        /// at least the given version and carries the given public key token.
        /// </summary>
        public static void DynamicBindingRedirect(string assemblyName, Version targetVersion, string publicKeyToken)
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => new AssemblyName(args.Name).Name != assemblyName ? null
                : AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName && a.GetName().Version >= targetVersion
                    && string.Concat(a.GetName().GetPublicKeyToken().Select(b => b.ToString("x2"))) == publicKeyToken);
        }

        /// <summary>
        /// Name of the field or property in the lambda body, e.g. "ConnectorId" for _ => ConnectorId.
        /// </summary>
        public static string GetFieldName<T>(Expression<Func<T, object>> expression)
        {
            return StringUtils.GetVariableName(expression);
        }

        /// <summary>
        /// A new Guid that sorts after the ones created before it.
        /// </summary>
        public static Guid NewSequentialGuid()
        {
            return Guid.CreateVersion7();
        }

        /// <summary>
        /// 64-bit hash of the text that stays the same across processes and machines.
        /// </summary>
        public static ulong ComputeHash64(this string s)
        {
            return BitConverter.ToUInt64(SHA256.HashData(Encoding.UTF8.GetBytes(s)), 0);
        }
    }
}
