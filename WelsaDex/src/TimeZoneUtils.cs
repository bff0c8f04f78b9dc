using WelsaDex.Diagnostics;
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using System.Text.RegularExpressions;


namespace WelsaDex
{
    #region Time Zone Utilities

    /// <summary>
    /// Utility for converting among different time zone.
    /// Time zones are referenced by ids. Different system may have a totally different way to specify a time zone e.g. in .NET is "(GMT-05:00) Eastern Time (US & Canada)", in CDO "1038"
    /// 
    /// This Utils shows:
    /// 
    /// Convert a CDO timezone to a .NET framework TimeZoneInfo object using the following code
    /// 
    /// Convert a Lotus timezone to a .NET framework TimeZoneInfo object the  using following code
    /// 
    /// Convert an Olson timezone to a .NET framework TimezoneInfo object the the following code
    /// 
    /// Convert a .NET framework TimeZoneInfo object to an Olson timezone 
    /// 
    /// </summary>
    public static class TimeZoneUtils
    {
        #region Static Operations

        /// <summary>
        /// The Lotus timezone to .NET timezone dictionary was created by including all the 
        /// timezones from # http://www-01.ibm.com/support/docview.wss?uid=swg27020678&aid=1, and 
        /// then using the Olson timezone to .NET timezone dictionary to determine the correct 
        /// .NET timezone name. 
        /// 
        /// Whenever Lotus and .NET time zone names did not match, the Lotus timezone was added.
        /// 
        /// If you find any missing time cones, please update <code>Utils/TimeZonesLotus.xml</code>
        /// file.
        /// </summary>
        private static Dictionary<string, string> lotusToDotNetTimeZoneDictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A dictionary with the THE CDO timezones to .NET timezones. 
        /// http://msdn.microsoft.com/en-us/library/exchange/ms527284(v=exchg.140).aspx
        /// </summary>
        private static Dictionary<int, string> cdoToDotNetTimeZoneDictionary = new Dictionary<int, string>();

        /// <summary>
        /// A dictionary with the Olson timezones to Dot NET timezones. 
        /// http://unicode.org/repos/cldr/tags/latest/common/supplemental/windowsZones.xml
        /// </summary>
        private static Dictionary<string, string> dotNetToOlsonTimeZoneDictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Each Olson id maps to exactly one .NET id; a later mapZone entry for the same Olson id
        /// overwrites an earlier one, unlike the reverse dictionary.
        /// </summary>
        private static Dictionary<string, string> olsonToDotNetTimeZoneDictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Filled in two passes from the meta resource: the usesMetazone value first, then mapZone
        /// entries overwrite it.
        /// </summary>
        private static Dictionary<string, string> olsonToMetaTimeZoneDictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Initialize all the time zones.
        /// </summary>
        static TimeZoneUtils()
        {
            // All four resources load in the static constructor, so a missing resource or
            // malformed entry makes the type initializer fail and every later call into this class
            // throws TypeInitializationException.
            using (Stream streamToResource = Assembly.GetAssembly(typeof(TimeZoneUtils)).GetManifestResourceStream("WelsaDex.Utils.TimeZonesCdo.xml"))
            {
                XDocument cdoTimeZones = XDocument.Load(streamToResource);

                // ToDictionary throws on a repeated CDO number, and Int32.Parse throws on a
                // non-numeric type attribute, so each mapZone type must be a unique integer.
                cdoToDotNetTimeZoneDictionary = (from timeZone in cdoTimeZones.Descendants("mapZone")
                                                 select timeZone).ToDictionary(timeZone => Int32.Parse(timeZone.Attribute("type").Value, CultureInfo.InvariantCulture), timeZone => timeZone.Attribute("other").Value);
            }

            // The Olson and meta time zones work a bit differently. 
            // Initially, we need to read the meta node to convert an Olson timezone to a meta time zone. The 
            // normal "mapZone" nodes are used to convert Olson to another type of time zone.
            using (Stream stream = Assembly.GetAssembly(typeof(TimeZoneUtils)).GetManifestResourceStream("WelsaDex.Utils.TimeZonesOlson.xml"))
            {
                XDocument document = XDocument.Load(stream);
                foreach (XElement timeZone in document.Descendants("mapZone"))
                {
                    // Splitting with an empty separator array splits on any whitespace, so one
                    // mapZone entry can list several Olson ids, e.g. "America/New_York
                    // America/Detroit" yields two keys.
                    foreach (string item in timeZone.Attribute("type").Value.Split(Array.Empty<char>()))
                    {
                        var dotNetTimeZone = timeZone.Attribute("other").Value;
                        // Only add the first one found.  This allows us to pick the default.
                        if (!dotNetToOlsonTimeZoneDictionary.ContainsKey(dotNetTimeZone))
                        {
                            dotNetToOlsonTimeZoneDictionary[dotNetTimeZone] = item;
                        }

                        // Later entries win here, while the reverse dictionary keeps the first, so
                        // the two maps are not inverses of each other.
                        olsonToDotNetTimeZoneDictionary[item] = timeZone.Attribute("other").Value;
                    }
                }
            }
            using (Stream stream = Assembly.GetAssembly(typeof(TimeZoneUtils)).GetManifestResourceStream("WelsaDex.Utils.TimeZonesOlsonMeta.xml"))
            {
                XDocument document = XDocument.Load(stream);
                foreach (XElement timeZone in document.Descendants("timezone"))
                {
                    // Check the last usesMetazone element because this element has a to attribute indicating when
                    // it ends to be used with this timezone name.
                    olsonToMetaTimeZoneDictionary[timeZone.Attribute("type").Value] = timeZone.Descendants("usesMetazone").Last().Attribute("mzone").Value;
                }
                foreach (XElement timeZone in document.Descendants("mapZone"))
                {
                    // Overwrite any previous setting here because the mapZone Meta settings take precedence
                    // over the timezone metazone node
                    olsonToMetaTimeZoneDictionary[timeZone.Attribute("type").Value] = timeZone.Attribute("other").Value;
                }
            }

            using (Stream streamToResource = Assembly.GetAssembly(typeof(TimeZoneUtils)).GetManifestResourceStream("WelsaDex.Utils.TimeZonesLotus.xml"))
            {
                XDocument lotusTimeZones = XDocument.Load(streamToResource);

                // Lotus ids are compared case-insensitively only through this dictionary's
                // comparer; ToDictionary throws if two lotusId values differ only by case.
                lotusToDotNetTimeZoneDictionary = (from timeZone in lotusTimeZones.Descendants("lotusTimeZone")
                                                   select timeZone).ToDictionary(timeZone => timeZone.Attribute("lotusId").Value, timeZone => timeZone.Attribute("id").Value);
            }
        }

        /// <summary>
        /// Gets a .NET TimeZone matching the the Exchange CDO timezone. The parameter is an unsigned 8-bit value 
        /// defined by the Time_Zone element.
        /// </summary>
        /// <param name="cdoTimeZone">Outlook Id of the timezone.</param>
        /// <returns>Timezone object based on the given Windows timezone Id.</returns>
        public static TimeZoneInfo GetDotNetTimeZoneFromCdoTimeZone(int? cdoTimeZone)
        {
            if (!cdoTimeZone.HasValue)
            {
                Log.Information("CDO time zone not specified.");
                return null;
            }

            string dotNetTimeZone;
            // A missing key leaves dotNetTimeZone null, which the next check treats the same as an
            // empty mapping.
            cdoToDotNetTimeZoneDictionary.TryGetValue(cdoTimeZone.Value, out dotNetTimeZone);

            if (!String.IsNullOrEmpty(dotNetTimeZone))
            {
                return GetDotNetTimeZoneInfoFromId(dotNetTimeZone);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Convert a .NET time zone to an Olson time zone.
        /// <para>
        /// NOTE: This method will try really hard to determine an Olson time zone. However, because it is a .NET 
        /// timezone, it may resolve to a meta timezone setting with several possible results.
        /// </para>
        /// </summary>
        /// <param name="timeZoneInfo">.NET time zone</param>
        /// <returns>A possible Olson time zone resolved from the .NET time zone or null if there is no appropriate mapping.</returns>
        public static string GetOlsonTimeZoneFromDotNetTimeZone(TimeZoneInfo timeZoneInfo)
        {
            if (timeZoneInfo == null)
            {
                Log.Information(".NET time zone not specified.");
                return null;
            }

            string olsonTimeZone;

            // Lookups go from most to least exact: the zone's Id, then its DisplayName, then a
            // system zone with the same display name, then that zone's Id and DisplayName.
            dotNetToOlsonTimeZoneDictionary.TryGetValue(Utils.SafeToStringNeutral(timeZoneInfo.Id), out olsonTimeZone);
            if (!String.IsNullOrWhiteSpace(olsonTimeZone))
            {
                return olsonTimeZone;
            }
            dotNetToOlsonTimeZoneDictionary.TryGetValue(Utils.SafeToStringNeutral(timeZoneInfo.DisplayName), out olsonTimeZone);
            if (!String.IsNullOrWhiteSpace(olsonTimeZone))
            {
                return olsonTimeZone;
            }

            // Covers a TimeZoneInfo built outside the system list that shares its display name
            // with a system zone but has a different Id.
            TimeZoneInfo match = TimeZoneInfo.GetSystemTimeZones().Where(p => string.Compare(p.DisplayName, timeZoneInfo.DisplayName, StringComparison.OrdinalIgnoreCase) == 0).FirstOrDefault();
            if (match != null)
            {
                dotNetToOlsonTimeZoneDictionary.TryGetValue(Utils.SafeToStringNeutral(match.Id), out olsonTimeZone);
                if (!String.IsNullOrWhiteSpace(olsonTimeZone))
                {
                    return olsonTimeZone;
                }
                dotNetToOlsonTimeZoneDictionary.TryGetValue(Utils.SafeToStringNeutral(match.DisplayName), out olsonTimeZone);
                if (!String.IsNullOrWhiteSpace(olsonTimeZone))
                {
                    return olsonTimeZone;
                }
            }

            Log.Information(".NET time zone {timeZoneInfoDisplayName} not convertible.", timeZoneInfo.DisplayName);
            return null;
        }

        /// <summary>
        /// Gets a .NET TimeZone matching the the Olson timezone.
        /// </summary>
        /// <param name="olsonTimeZone">The Olson time zone.</param>
        /// <param name="searchEquivalent">Whether to search for an equivalent time zone through the meta time zones.</param>
        /// <returns>Timezone object based on the given Windows timezone Id.</returns>
        public static TimeZoneInfo GetDotNetTimeZoneFromOlsonTimeZone(string olsonTimeZone, bool searchEquivalent)
        {
            if (String.IsNullOrEmpty(olsonTimeZone))
            {
                Log.Information("Olson time zone not specified.");
                return null;
            }

            string dotNetTimeZoneId;

            // A direct mapping is returned even if the id is absent on this machine, in which case
            // GetDotNetTimeZoneInfoFromId may return null and the meta search is not attempted.
            if (olsonToDotNetTimeZoneDictionary.TryGetValue(olsonTimeZone, out dotNetTimeZoneId))
            {
                return GetDotNetTimeZoneInfoFromId(dotNetTimeZoneId);
            }

            // Only bother with this logic if the caller asked for it or we are being called 
            // recursively with a valid timezone from the dictionary
            if (!searchEquivalent)
            {
                return null;
            }

            // The initial logic of this method seems a bit convoluted because our method of mapping the
            // Meta timezones seems to be back-asswards to the way Microsoft wrote the algorithm.

            // First, this logic looks for the Olson timezone = meta timezone
            // (i.e. Lord_Howe -> AUS_Eastern)
            // See the map here: ?type=Lord_Howe
            string metaOlsonTimezone;
            if (!olsonToMetaTimeZoneDictionary.TryGetValue(olsonTimeZone, out metaOlsonTimezone))
            {
                Log.Information("Olson time zone {olsonTimeZone} not convertible.", olsonTimeZone);
                return null;
            }

            // Second then, search the dictionary for all entries that have the same meta timezone value,
            // so that we can look up an analogous timezone (for another continent perhaps)
            // (i.e. locate Australia/Brisbane)
            // See the map here: ?mzone=AUS_Eastern
            foreach (string item in olsonToMetaTimeZoneDictionary.Where(p => string.Compare(p.Value, metaOlsonTimezone, StringComparison.OrdinalIgnoreCase) == 0).Select(p => p.Key).ToArray())
            {
                TimeZoneInfo match = GetDotNetTimeZoneFromOlsonTimeZone(item, false);
                if (match != null)
                {
                    return match;
                }
            }

            Log.Information("Olson time zone {olsonTimeZone} not convertible.", olsonTimeZone);
            return null;
        }

        /// <summary>
        /// Gets a .NET TimeZone using a Windows timezone Id.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <returns>Timezone object based on the given Windows timezone Id.</returns>
        public static TimeZoneInfo GetDotNetTimeZoneInfoFromId(string id)
        {
            try
            {
                // Throws for an unknown or null id; the catch turns that into a fuzzy match on
                // display names.
                return TimeZoneInfo.FindSystemTimeZoneById(id);
            }
            catch
            {
                Log.Information(".NET time zone {id} not found.", id);

                // Initialize a couple of useful variables
                char[] delimiters = { '/', ',', ' ' };
                // Matches a display-name prefix such as "(UTC-05:00) " or "(GMT-05.00) ". Both
                // sides are later normalised to "UTC" and ".", so "(GMT-05:00)" compares equal to
                // "(UTC-05.00)".
                Regex regex = new Regex(@"^\((UTC|GMT)[\+\-]\d\d[:\.]\d\d\)\s", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                // Verify the parameter has is in the correct format so we can actually parse it
                Match parameterSupposedTimeZoneNameMatch = regex.Match(id);
                if (!parameterSupposedTimeZoneNameMatch.Success)
                {
                    return null;
                }

                // Get the parameter's terms
                string parameterSupposedTimeZoneNamePrefix = parameterSupposedTimeZoneNameMatch.Value.Replace("GMT", "UTC").Replace(":", ".");
                // The remaining words are the match terms, e.g. "Eastern Time (US & Canada)" gives
                // Eastern, Time, (US, &, Canada). A single shared word such as "Time" is enough to
                // match.
                string[] parameterSupposedTimeZoneNameTerms = regex.Replace(id, string.Empty).Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                HashSet<string> termsHashSet = new HashSet<string>(parameterSupposedTimeZoneNameTerms, StringComparer.OrdinalIgnoreCase);

                // Try to find a match
                foreach (TimeZoneInfo currentTimeZone in TimeZoneInfo.GetSystemTimeZones())
                {
                    string currentTimeZoneName = Utils.SafeToStringNeutral(currentTimeZone.DisplayName);
                    Match currentTimeZoneNameMatch = regex.Match(currentTimeZoneName);

                    // Verify the string matches a timezone pattern (this should always be true)
                    if (currentTimeZoneNameMatch.Success)
                    {
                        // Verify the numeric portion of the timezone matches
                        string currentTimeZoneNamePrefix = currentTimeZoneNameMatch.Value.Replace("GMT", "UTC").Replace(":", ".");
                        if (string.Compare(parameterSupposedTimeZoneNamePrefix, currentTimeZoneNamePrefix, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // Verify there is at least one matching term
                            if (regex.Replace(currentTimeZoneName, string.Empty).Split(delimiters, StringSplitOptions.RemoveEmptyEntries).Any(p => termsHashSet.Contains(p, StringComparer.OrdinalIgnoreCase)))
                            {
                                // The first system zone in enumeration order with the same offset
                                // prefix and one shared term wins.
                                return currentTimeZone;
                            }
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets a .NET TimeZone matching the the Lotus timezone. 
        /// There are two possible formats for the Lotus timezone: 
        /// - Lotus timeozne string, for example "Pacific/Auckland".
        /// - "UTC+/-hh:ss", for example "UTC-08:00" or "UTC08:00".
        /// </summary>
        /// <param name="lotusTimeZone">
        /// A Lotus timezone value. The <code>lotusTimeZoneValue</code> is one of the 
        /// Lotus timezone IDs. To see a list of Lotus timezone IDs see the file in
        /// <code>Utils/TimeZonesLotus.xml</code> under the XPath 
        /// <code>RFC822_Time_Zones/lotusTimeZone/@LotusId</code> element
        /// </param>
        /// <returns>
        /// Timezone object based on the given time zone string.
        /// </returns>
        public static TimeZoneInfo GetDotNetTimeZoneFromLotusTimeZone(string lotusTimeZone)
        {
            if (string.IsNullOrEmpty(lotusTimeZone))
            {
                Log.Information("Lotus time zone not specified.");
                return null;
            }

            // Try all the attempts for figuring out the timezone. e.g. First try it as is, then trim off the prefix, etc.
            List<string> lotusTimeZoneAttempts = new List<string>();
            // The full value is tried first, then each path segment in order, without duplicates.
            // For example, "Pacific/Auckland" tries "Pacific/Auckland", then "Pacific", then
            // "Auckland".
            lotusTimeZoneAttempts.Add(lotusTimeZone);
            foreach (string substring in lotusTimeZone.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!lotusTimeZoneAttempts.Contains(substring, StringComparer.Ordinal))
                {
                    lotusTimeZoneAttempts.Add(substring);
                }
            }

            TimeZoneInfo dotNetTimeZone = null;
            foreach (string attemptedLotusTimeZone in lotusTimeZoneAttempts)
            {
                string dotNetTimeZoneId;

                // For each candidate the lookups run in order: Lotus map, direct Olson map without
                // meta search, literal Windows id, then bare offset. The first non-null result
                // ends the search.
                if (lotusToDotNetTimeZoneDictionary.TryGetValue(attemptedLotusTimeZone, out dotNetTimeZoneId))
                {
                    dotNetTimeZone = GetDotNetTimeZoneInfoFromId(dotNetTimeZoneId);
                }
                if (dotNetTimeZone == null)
                {
                    dotNetTimeZone = GetDotNetTimeZoneFromOlsonTimeZone(attemptedLotusTimeZone, false);
                }
                if (dotNetTimeZone == null)
                {
                    dotNetTimeZone = GetDotNetTimeZoneInfoFromId(attemptedLotusTimeZone);
                }
                if (dotNetTimeZone == null)
                {
                    dotNetTimeZone = GetDotNetTimeZoneFromOffset(attemptedLotusTimeZone);
                }
                if (dotNetTimeZone != null)
                {
                    return dotNetTimeZone;
                }
            }
            return null;
        }

        /// <summary>
        /// Converts a stand alone Lotus timezone offset into a .NET timezone. 
        /// The logic will offset (in any way - this tries to not be too picky). This logic
        /// will primarily find the first timezone matching the offset exactly, ignoring questions
        /// of daylight savings time.
        /// 
        /// NOTE: This method should only be used as a last resort because there may be many
        /// matching timezones with the same offset.
        /// </summary>
        public static TimeZoneInfo GetDotNetTimeZoneFromOffset(string lotusTimeZone)
        {
            int offsetHours;
            int offsetMinutes;
            Regex regex;
            Match match;
            Group groupHours, groupMinutes;

            // Accepts "UTC-08:00", "GMT8", "+5:30" or "-3", with an optional prefix. Because every
            // part is optional, an empty or prefix-only string also matches and gives an offset of
            // 0:00.
            regex = new Regex(@"^(UTC|GMT)?((?<hours>[\+\-]?\d+)([:](?<minutes>\d+))?)?$", RegexOptions.IgnoreCase);
            // Throws NullReferenceException on a null argument; the Lotus caller screens out null
            // and empty values first.
            match = regex.Match(lotusTimeZone.Trim());
            if (!match.Success)
            {
                return null;
            }
            groupHours = match.Groups["hours"];
            groupMinutes = match.Groups["minutes"];
            // A failed parse leaves the value 0. The minutes take the sign of the hours so they
            // compare with TimeSpan.Minutes, e.g. "-03:30" gives -3 hours and -30 minutes.
            Int32.TryParse(groupHours.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out offsetHours);
            Int32.TryParse(groupMinutes.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out offsetMinutes);
            // For "-0:30" the hours parse to 0, but this check still makes the minutes -30.
            if (groupHours.ToString().StartsWith("-", StringComparison.Ordinal))
            {
                offsetMinutes = -offsetMinutes;
            }
            // Only the base offset is compared, and daylight saving is ignored. The first system
            // zone found is returned, so many zones may share an offset.
            return (from p in TimeZoneInfo.GetSystemTimeZones()
                    where p.BaseUtcOffset.Hours == offsetHours && p.BaseUtcOffset.Minutes == offsetMinutes
                    select p).FirstOrDefault();
        }

        #endregion
    }

    #endregion
}
