/*
 * Reads delimited text into rows of string fields and, through ReadAll, into instances of a type
 * whose public properties or fields are set by reflection. ReadAll pulls rows from one parser
 * instance in batches of 100 via Parse(TextReader, int). That method scans characters into lines
 * and tracks quote state, so a line break inside quotes stays in a value. Each completed line goes
 * to Parse(string) to be split into fields. The read buffer, its position and the first row taken
 * as header live in instance fields, so successive calls on one instance continue where the last
 * stopped and must use the same reader. Each field is converted and assigned through a per-member
 * setter built by TryGetSetter and GetStringConverter.
 */
namespace WelsaDex
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// Parsing settings start as comma-separated, double-quoted values with at most 50 columns and
    /// lines shorter than 10000 characters; they can be changed through the properties before
    /// parsing.
    /// </summary>
    public class CsvFileParser
    {
        // Default maximum length of a line
        public const int DefaultMaxLineLength = 10000;
        // Default maximum number of columns
        public const int DefaultMaxColumns = 50;
        // Default field separator
        public const char DefaultSeparator = ',';
        // Default value delimiter
        public const char DefaultQuote = '"';
        // Carriage return
        const char returnCarriage = (char)0xd;
        // Line feed
        const char newLine = (char)0xa;

        /// <summary>
        /// Asked for column names when ParsedHeader rejects the first row, so a handler must be
        /// attached whenever ParsedHeader can return false.
        /// </summary>
        public delegate string[] GetDefaultHeaderEvent();
        public event GetDefaultHeaderEvent GetDefaultHeader;

        /// <summary>
        /// Receives the first parsed row; returning true keeps it as the header, while false makes
        /// Parse insert the default header ahead of it and treat it as data.
        /// </summary>
        public delegate bool ParsedHeaderEvent(string[] columns);
        public event ParsedHeaderEvent ParsedHeader;

        /// <summary>
        /// Raised for each data row with values keyed by header name; missing trailing values are
        /// null and values beyond the header are dropped.
        /// </summary>
        public delegate void ParsedEntryEvent(NameValueCollection entry, int lineNumber);
        public event ParsedEntryEvent ParsedEntry;

        /// <summary>
        /// Reads all entries.
        /// </summary>
        public static T[] ReadAll<T>(string path, string[] propertyNames = null, bool hasHeader = true, bool trimAll = false, bool skipErrors = false)
        {
            Errors.AssertNotNull(path, nameof(path));
            Errors.Assert(File.Exists(path), $"Path {path} was not found.");

            // The reader is disposed when the TextReader overload returns or throws.
            using (TextReader textReader = new StreamReader(path))
                return ReadAll<T>(textReader, propertyNames, hasHeader, trimAll, skipErrors);
        }

        /// <summary>
        /// Reads all entries.
        /// </summary>
        public static T[] ReadAll<T>(Assembly assembly, string resourceName, string[] propertyNames)
        {
            Errors.AssertNotNull(assembly, nameof(assembly));
            Errors.AssertNotNull(resourceName, nameof(resourceName));

            // Uses the default header, trimming and error settings of the TextReader overload.
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (TextReader textReader = new StreamReader(stream))
                return ReadAll<T>(textReader, propertyNames);
        }

        /// <summary>
        /// Reads all entries.
        /// </summary>
        public static T[] ReadAll<T>(TextReader textReader, string[] propertyNames = null, bool hasHeader = true, bool trimAll = false, bool skipErrors = false)
        {
            Errors.AssertNotNull(textReader, nameof(textReader));
            // Without a header, columns are mapped by position, so names must be given; the single
            // | evaluates both sides but gives the same result as ||.
            Errors.Assert(!Utils.IsNull(propertyNames) | hasHeader, "If no header row is present, explicit property names must be provided.");

            // Defaults to every public instance property name followed by public field names;
            // Union drops a field whose name equals a property name.
            if (Utils.IsNull(propertyNames))
                propertyNames = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Select(propertyInfo => propertyInfo.Name)
                    .Union(typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance)
                        .Select(fieldInfo => fieldInfo.Name))
                    .ToArray();

            // Setters are built once and reused for every row; a name matching no public instance
            // property or field fails here before any input is read, and a repeated name throws
            // from Add.
            var settersByName = new Dictionary<string, Action<object, string>>();
            propertyNames.ForEach(name =>
                {
                    Action<object, string> setter;
                    if (TryGetSetter(typeof(T), name, out setter))
                        settersByName.Add(name, setter);
                    else
                        Errors.Assert(false, "Requested property {0} could not be set on type {1}.", name, typeof(T).Name);
                });

            // One parser serves every batch so its buffer position and header carry over between
            // calls.
            CsvFileParser parser = new CsvFileParser();

            var ts = new List<T>();
            var columnNames2lineValueIndex = (Dictionary<string, int>)null;
            int headerCount = -1;
            // Counts parsed rows, not file lines: blank and ';' comment lines never arrive here,
            // and the first row, header or not, is row 0.
            int lineNumber = 0;
            var invalidLineNumbers = new List<int>();
            string[][] all;

            // Repeats while a batch comes back full; a file with exactly 100 data rows and a
            // header gives one full batch, a short second batch, then stops.
            do
            {
                // Parse the next group of items
                all = parser.Parse(textReader, 100);
                // An empty batch means the reader is exhausted.
                if (all.Length == 0)
                    break;

                for (int lineIndex = 0; lineIndex < all.Length; lineIndex++)
                {
                    string[] lineValues = all[lineIndex];

                    if (0 == lineNumber)
                    {
                        // The first row fixes the value count expected of every later row, whether
                        // it is a header or data.
                        headerCount = all[0].Length;
                        columnNames2lineValueIndex = new Dictionary<string, int>();

                        if (hasHeader)
                        {
                            // Header names are compared case-insensitively and unmatched columns
                            // are ignored; two columns matching one name throw from Add outside
                            // the try, so skipErrors does not cover that.
                            foreach (var nameOrder in lineValues.Select((name, order) => new { name, order }))
                                for (var propIndex = 0; propIndex < propertyNames.Length; propIndex++)
                                    if (string.Equals(propertyNames[propIndex], nameOrder.name, StringComparison.OrdinalIgnoreCase))
                                        columnNames2lineValueIndex.Add(propertyNames[propIndex], nameOrder.order);


                            // The header row produces no object.
                            lineNumber++;
                            continue;
                        }
                        else
                        {
                            // Without a header, the i-th name reads the i-th column.
                            for (int propIndex = 0; propIndex < propertyNames.Length; propIndex++)
                                columnNames2lineValueIndex.Add(propertyNames[propIndex], propIndex);
                        }
                    }

                    try
                    {
                        // With header a,b,c the count is 3, so a row x,y throws here or is skipped
                        // under skipErrors.
                        if (lineValues.Length != headerCount)
                            Errors.Assert(all[lineIndex].Length == headerCount, "Line {0} had {1} values instead of the expected {2}.", lineNumber, lineValues.Length, headerCount);

                        // T needs a public parameterless constructor; names with no matching
                        // column keep their default values.
                        T t = Activator.CreateInstance<T>();
                        foreach (var propertyName in propertyNames)
                        {
                            if (columnNames2lineValueIndex.ContainsKey(propertyName))
                            {
                                var propertyValue = lineValues[columnNames2lineValueIndex[propertyName]];
                                if (trimAll == true)
                                    propertyValue = propertyValue.Trim();
                                // The setter converts the text to the member's type, so conversion
                                // failures also land in the catch.
                                settersByName[propertyName].Invoke(t, propertyValue);
                            }
                        }

                        ts.Add(t);
                    }
                    catch
                    {
                        // Any row failure is rethrown unless skipErrors is set; then the row
                        // number is recorded and reading continues with the next row.
                        if (!skipErrors)
                            throw;
                        invalidLineNumbers.Add(lineNumber);
                    }
                    lineNumber++;
                }
            } while (100 <= all.Length);

            // The warning is logged whenever skipErrors is set, even when no row was skipped.
            if (skipErrors)
                Diagnostics.Log.Warning("Skipped {count} errors in line numbers {lineNumbers}.", invalidLineNumbers.Count, StringUtils.GetIntegerRanges(invalidLineNumbers));

            return ts.ToArray();
        }

        /// <summary>
        /// Field separator.
        /// </summary>
        public char Separator { get; set; }

        /// <summary>
        /// Value delimiter.
        /// </summary>
        public char Quote { get; set; }

        /// <summary>
        /// Maximum line length.
        /// </summary>
        public int MaxLineLength { get; set; }

        /// <summary>
        /// Maximum number of columns supported.
        /// </summary>
        public int MaxColumns { get; set; }

        public CsvFileParser()
        {
            Separator = DefaultSeparator;
            Quote = DefaultQuote;
            MaxColumns = DefaultMaxColumns;
            MaxLineLength = DefaultMaxLineLength;
        }

        /// <summary>
        /// Returns up to lineCount rows, each split by Parse(string). Characters are read 4096 at a
        /// time into the instance buffer; when the batch fills mid-buffer, the rest stays there for
        /// the next call.
        /// </summary>
        public string[][] Parse(TextReader textReader, int lineCount)
        {
            Errors.AssertNotNull(textReader);
            Errors.Assert(0 < lineCount);

            // Local to each call, so it restarts at 1 every batch and is increased before
            // ParsedEntry fires; the first LF-terminated line of a call reports 2.
            int lineNumber = 1;
            var entries = new List<string[]>();

            StringBuilder line = new StringBuilder(MaxLineLength);
            // Toggled by every quote character; a doubled quote toggles twice and leaves it
            // unchanged, so the line stays open inside a quoted value.
            bool lineInsideQuotes = false;

            bool atEndOfFile = false;
            while (!atEndOfFile && entries.Count < lineCount)
            {
                // Runs once per outer pass rather than per character; Parse(string) repeats the
                // length check on each completed line.
                Errors.Assert(line.Length < MaxLineLength, "Line is too long: {0}.", line);

                // A null buffer means the previous block was fully consumed or nothing has been
                // read yet.
                if (Utils.IsNull(buffer) || bufferPos == 4096)
                {
                    buffer = new char[4096];
                    bufferLength = textReader.ReadBlock(buffer, 0, buffer.Length);
                    bufferPos = 0;
                    if (0 >= bufferLength)
                    {
                        atEndOfFile = true;
                        // ReadBlock returned nothing, so a lone line feed flushes any pending last
                        // line and ends the loop; a later call reads nothing again and returns an
                        // empty batch.
                        bufferLength = 1;
                        buffer[0] = newLine;
                    }
                }

                while (bufferPos < bufferLength)
                {
                    // Setting atEndOfFile here only stops the outer loop for this call; unread
                    // characters remain in buffer at bufferPos.
                    if (entries.Count >= lineCount)
                    {
                        atEndOfFile = true;
                        break;
                    }
                    char ch = buffer[bufferPos];

                    // Check for new line
                    if (ch == newLine || ch == returnCarriage)
                    {
                        // Check whether we're inside quotes
                        if (lineInsideQuotes)
                        {
                            // Line breaks inside quotes become part of the value.
                            line.Append(ch);
                        }
                        else
                        {
                            // Only count real new lines
                            if (ch == newLine)
                                lineNumber++;

                            // Skip empty and comment lines
                            if (line.Length <= 0 || ';' == line[0])
                            {
                                // A CRLF pair ends the line at CR and then meets an empty line at
                                // LF, which is dropped here; ';' marks a comment only as the very
                                // first character.
                                lineInsideQuotes = false;
                                line = new StringBuilder(MaxLineLength);
                                bufferPos++;
                                continue;
                            }

                            // Parse the line and add it to our line array
                            var entry = Parse(line.ToString());
                            // The row is added before the header decision, so a header row stays
                            // in the returned batch; ReadAll reads the column names from it.
                            entries.Add(entry);

                            // Only the first row read by this instance can be a header. When it is
                            // data, the default header is inserted at index 0. The names used below
                            // are kept in headerColumns for later calls.
                            bool isHeader = Utils.IsNull(headerColumns);
                            // With no ParsedHeader handler, the first row read by the instance is
                            // always the header.
                            if (isHeader && ParsedHeader != null)
                            {
                                isHeader = ParsedHeader(entry);
                                if (!isHeader)
                                {
                                    Errors.AssertNotNull(GetDefaultHeader);
                                    // The default header goes to index 0, ahead of the row, so
                                    // entries[0] below picks it up.
                                    entries.Insert(0, GetDefaultHeader());
                                }
                            }
                            // On later calls headerColumns is already set, so isHeader is false
                            // for every row.
                            if (Utils.IsNull(headerColumns))
                                headerColumns = entries[0];

                            if (!isHeader && ParsedEntry != null)
                            {
                                var nameValueCollection = new NameValueCollection();
                                for (var columnIndex = 0; columnIndex < headerColumns.Length; columnIndex++)
                                {
                                    var propertyName = headerColumns[columnIndex];
                                    string propertyValue = null;
                                    if (columnIndex < entry.Length)
                                        propertyValue = entry[columnIndex];
                                    nameValueCollection.Add(propertyName, propertyValue);
                                }

                                ParsedEntry(nameValueCollection, lineNumber);
                            }


                            lineInsideQuotes = false;
                            line = new StringBuilder(MaxLineLength);
                        }
                    }

                    // Check whether we're inside quotes
                    else if (ch == Quote)
                    {
                        // Quote characters stay in the line so Parse(string) can strip them and
                        // resolve doubled quotes.
                        lineInsideQuotes = !lineInsideQuotes;
                        line.Append(ch);
                    }

                    // Everything else
                    else
                    {
                        line.Append(ch);
                    }

                    bufferPos++;
                }
                if (bufferPos == bufferLength)
                {
                    // Dropping the buffer makes the next outer pass call ReadBlock again.
                    buffer = null;
                    bufferLength = 0;
                    bufferPos = 0;
                }
            }
            return entries.ToArray();
        }

        /// <summary>
        /// Parses a line and returns the values of the elements of the line.
        /// </summary>
        /// <param name="line">String to parse. Don't feed it with terminating carriage return or newline characters,
        /// they'll only be treated as regular characters and included in your results.</param>
        /// <returns>Values of the elements of the line.</returns>
        public string[] Parse(string line)
        {
            Errors.Assert(0 < MaxLineLength);

            // Null or empty input gives null, not an empty array.
            if (string.IsNullOrEmpty(line))
                return null;
            Errors.Assert(line.Length < MaxLineLength, "Line is too long: {0}.", line);

            // If there are no value delimiters, don't parse
            if (0 > line.IndexOf(Quote))
            {
                // Without quotes this is a plain split: "a, b ,c" gives a, b and c, and "a,,b"
                // keeps an empty middle value.
                string[] items = line.Split(Separator);
                for (int i = 0; i < items.Length; i++)
                    items[i] = items[i].Trim();

                // Values beyond MaxColumns are dropped; with the default 50, a 60-field line keeps
                // the first 50.
                if (items.Length <= MaxColumns)
                    return items;

                string[] truncated = new string[MaxColumns];
                Array.Copy(items, truncated, MaxColumns);

                return truncated;
            }

            // The quoted form handles separators inside quotes: x,"a,b",y gives x, a,b and y, and
            // "say ""hi""" gives say "hi". Text around a quoted part is joined, so "a"b gives ab,
            // and every value is trimmed, quoted or not.
            var values = new List<string>();

            // Initialize currentValue
            StringBuilder value = new StringBuilder(line.Length);

            // Whether we're currently parsing inside a delimited value
            bool inquotes = false;

            // Starts before the first character so the pre-increment reads index 0; the loop ends
            // once the last index is handled.
            int pos = -1;
            do
            {
                // After MaxColumns values the rest of the line is ignored, including an unclosed
                // quote.
                if (values.Count >= MaxColumns)
                    return values.ToArray();
                pos++;
                Errors.Assert(pos < line.Length);
                char ch = line[pos];

                // Check whether it's a separator
                if (Separator == ch)
                {
                    // Handle separators within quotes specially - don't break
                    if (inquotes)
                        value.Append(Separator);
                    else
                    {
                        // Add the value and start a new one
                        values.Add(value.ToString().Trim());
                        value = new StringBuilder();
                    }
                }
                // Check for delimiter
                else if (Quote == ch)
                {
                    if (inquotes)
                    {
                        // Double value delimiters are escaped value delimiters
                        if (line.Length > (pos + 1) && Quote == line[pos + 1])
                        {
                            value.Append(Quote);
                            // Skips the second quote of the doubled pair.
                            pos++;
                        }
                        // Single value delimiter is end of quoted string
                        else
                            inquotes = false;
                    }
                    else
                        // We're starting a quoted string. Don't include the value delimiter at the beginning.
                        inquotes = true;
                }
                // Everything else
                else
                    value.Append(ch);
            } while (line.Length - 1 != pos);

            // Make sure we didn't exit while parsing inside a delimited value
            Errors.Assert(!inquotes, "Line missing end quote at: {0}.", line);

            // Don't forget the last value
            values.Add(value.ToString().Trim());

            return values.ToArray();
        }

        /// <summary>
        /// Consulted before Parse for bool members, case-insensitively: "Yes", "Y" and "1" give
        /// true; "No", "N" and "0" give false; anything else goes to bool.Parse.
        /// </summary>
        static Dictionary<Type, Dictionary<string, object>> translationsByType = new Dictionary<Type, Dictionary<string, object>>
        {
            {
                typeof(bool), new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                    { { "yes", true }, { "y", true }, { "1", true }, { "no", false }, { "n", false }, { "0", false } }
            }
        };

        /// <summary>
        /// Looks up a public instance property first, then a field, by exact name; the setter
        /// converts the string and assigns it through reflection.
        /// </summary>
        static bool TryGetSetter(Type type, string propertyName, out Action<object, string> setter)
        {
            var propertyInfo = type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (!Utils.IsNull(propertyInfo))
            {
                var stringConverter = GetStringConverter(propertyInfo.PropertyType);
                setter = (o, value) => propertyInfo.SetValue(o, stringConverter(value));
                return true;
            }

            var fieldInfo = type.GetField(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (!Utils.IsNull(fieldInfo))
            {
                var stringConverter = GetStringConverter(fieldInfo.FieldType);
                setter = (o, value) => fieldInfo.SetValue(o, stringConverter(value));
                return true;
            }

            setter = null;
            return false;
        }

        static Func<string, object> GetStringConverter(Type type)
        {
            // A Nullable<T> member uses T's converter, and the boxed result assigns to the
            // nullable member.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = Nullable.GetUnderlyingType(type);

            // A type with a public static Parse(string), such as int or DateTime, is converted by
            // calling it, so that parser's culture rules apply.
            var parse = type.GetMethod("Parse", new[] { typeof(string) });
            if (!Utils.IsNull(parse) && parse.IsStatic)
                return value =>
                {
                    Dictionary<string, object> translations;
                    object translation;
                    return translationsByType.TryGetValue(type, out translations) && translations.TryGetValue(value, out translation)
                        ? translation : parse.Invoke(null, new object[] { value });
                };

            // Enums go through Enum.Parse, which takes member names or numeric strings.
            if (type.IsEnum)
                return value => Enum.Parse(type, value);
            // Everything else, including string, uses Convert.ChangeType.
            return value => Convert.ChangeType(value, type);
        }

        /// <summary>
        /// Buffer state carried between Parse(TextReader, int) calls; both counters return to 0
        /// once a block is consumed.
        /// </summary>
        char[] buffer;
        /// <summary>
        /// Set from the first row read and never cleared, so one instance serves one input.
        /// </summary>
        string[] headerColumns;
        int bufferPos;
        int bufferLength;
    }
}
