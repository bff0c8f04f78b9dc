namespace WelsaDex.Serialization
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using Diagnostics;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    /// <summary>
    /// A class that allows serialization and deserialization of JSON serialized objects.
    /// </summary>
    public class JsonSerializer : ISerializer
    {
        /// <summary>
        /// The default settings used by the JsonSerializer singleton.
        /// </summary>
        public static readonly JsonSerializerSettings DefaultSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace
        };

        /// <summary>
        /// The default encoding.
        /// </summary>
        public static readonly Encoding Encoding = Encoding.UTF8;

        /// <summary>
        /// Lazy loader for the default serializer instance.
        /// </summary>
        private static Lazy<JsonSerializer> defaultSerializer = new Lazy<JsonSerializer>(() => new JsonSerializer(default, IndentOption.Spaces));

        /// <summary>
        /// Settings used to initialize and configure the JsonSerializer instance.
        /// </summary>
        private readonly JsonSerializerSettings settings;

        /// <summary>
        /// The indent char to use to make the JSON pretty.
        /// </summary>
        private readonly IndentOption? indentOption;

        /// <summary>
        /// The number of spaces to indent the JSON with to make the JSON pretty.
        /// This value is ignored if the indent char is set to a tab.
        /// </summary>
        private readonly int indentLength;

        /// <summary>
        /// Gets the default JsonSerializer singleton.
        /// </summary>
        public static JsonSerializer Default => defaultSerializer.Value;

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSerializer"/> class.
        /// </summary>
        /// <param name="settings">If unspecified, it uses the default settings.</param>
        /// <param name="indentOption">If not specified, JSON will be minified.</param>
        /// <param name="indentLength">The minimum number of spaces that gets used to indent or make the JSON prettier.</param>
        public JsonSerializer(JsonSerializerSettings settings = default, IndentOption? indentOption = default, int indentLength = 4)
        {
            // A negative indentation width is rejected before any state is stored, so a
            // constructed instance always holds a usable length.
            Errors.AssertNotNegative(indentLength, nameof(indentLength));

            // A null settings argument falls back to the shared DefaultSettings instance, so
            // changes to DefaultSettings affect every serializer built this way.
            this.settings = settings ?? DefaultSettings;
            this.indentOption = indentOption;
            this.indentLength = indentLength;
        }

        /// <summary>
        /// The option to indent the JSON.
        /// </summary>
        public enum IndentOption
        {
            /// <summary>
            /// Indent the JSON with spaces.
            /// </summary>
            Spaces = 0,

            /// <summary>
            /// Indent the JSON with tabs.
            /// </summary>
            Tab = 1
        }

        /// <summary>
        /// Deserializes the <paramref name="serializedData"/>.
        /// </summary>
        /// <param name="serializedData">The binary serialized data.</param>
        /// <returns>The deserialized object.</returns>
        /// <exception cref="ArgumentNullException">When <paramref name="serializedData"/> is null.</exception>
        /// <exception cref="System.Text.DecoderFallbackException">serializedData does not contain valid encoded bytes</exception>
        /// <exception cref="JsonReaderException">serializedData is not valid json.</exception>
        /// <exception cref="JsonSerializationException">There was in issue deserializing or no object found.</exception>
        public object Deserialize(byte[] serializedData)
        {
            Errors.AssertNotNull(serializedData, nameof(serializedData));

            // The bytes are decoded with the class-wide encoding (UTF-8), which must match the
            // encoding used by Serialize for a round trip to hold.
            string data = Encoding.GetString(serializedData);
            return this.DeserializeJson(data);
        }

        /// <summary>
        /// Deserializes the <paramref name="serializedData"/>.
        /// </summary>
        /// <typeparam name="T">The serialized object type.</typeparam>
        /// <param name="serializedData">The binary serialized data.</param>
        /// <returns>The deserialized object.</returns>
        /// <exception cref="ArgumentNullException">When <paramref name="serializedData"/> is null.</exception>
        /// <exception cref="System.Text.DecoderFallbackException">serializedData does not contain valid encoded bytes</exception>
        /// <exception cref="JsonReaderException">serializedData is not valid json.</exception>
        /// <exception cref="JsonSerializationException">
        /// <typeparamref name="T"/> is not deserializable or does not match the <paramref name="serializedData"/>
        /// </exception>
        public T Deserialize<T>(byte[] serializedData)
        {
            Errors.AssertNotNull(serializedData, nameof(serializedData));

            string data = Encoding.GetString(serializedData);
            return this.DeserializeJson<T>(data);
        }

        /// <summary>
        /// Deserializes the <paramref name="serializedJson"/>.
        /// </summary>
        /// <param name="serializedJson">The JSON serialized data.</param>
        /// <returns>The deserialized object.</returns>
        /// <exception cref="ArgumentNullException">When <paramref name="serializedJson"/> is null.</exception>
        /// <exception cref="ArgumentException">When <paramref name="serializedJson"/> is empty or whitespace.</exception>
        /// <exception cref="JsonReaderException">serializedData is not valid json.</exception>
        /// <exception cref="JsonSerializationException">There was in issue deserializing or no object found.</exception>
        public object DeserializeJson(string serializedJson)
        {
            Errors.AssertNotNullNorWhiteSpace(serializedJson, nameof(serializedJson));

            // Without a type, Newtonsoft returns its own token objects for JSON objects and arrays
            // rather than a domain type.
            return JsonConvert.DeserializeObject(serializedJson, this.settings);
        }

        /// <summary>
        /// Deserializes the <paramref name="serializedJson"/>.
        /// </summary>
        /// <typeparam name="T">The serialized object type.</typeparam>
        /// <param name="serializedJson">The serialized data in JSON format</param>
        /// <exception cref="ArgumentNullException">When <paramref name="serializedJson"/> is null.</exception>
        /// <exception cref="ArgumentException">When <paramref name="serializedJson"/> is empty or whitespace.</exception>
        /// <exception cref="JsonReaderException">serializedData is not valid json.</exception>
        /// <exception cref="JsonSerializationException">
        /// <typeparamref name="T"/> is not deserializable or does not match the <paramref name="serializedJson"/>
        /// </exception>
        /// <returns>The deserialized object.</returns>
        public T DeserializeJson<T>(string serializedJson)
        {
            Errors.AssertNotNullNorWhiteSpace(serializedJson, nameof(serializedJson));

            return JsonConvert.DeserializeObject<T>(serializedJson, this.settings);
        }

        /// <summary>
        /// Serializes the <paramref name="item"/>.
        /// </summary>
        /// <param name="item">The item to serialize.</param>
        /// <returns>The binary serialized data.</returns>
        /// <exception cref="ArgumentNullException">When <paramref name="item"/> is null.</exception>
        /// <exception cref="JsonSerializationException">
        /// There was in issue serializing.
        /// </exception>
        public byte[] Serialize(object item)
        {
            string result = this.SerializeJson(item);
            // The JSON text is encoded with the same class-wide encoding that Deserialize decodes
            // with.
            return JsonSerializer.Encoding.GetBytes(result);
        }

        /// <summary>
        /// Serializes the <paramref name="item"/>.
        /// </summary>
        /// <param name="item">The item to serialize.</param>
        /// <returns>The JSON string that represents the object serialized.</returns>
        /// <exception cref="ArgumentNullException">When <paramref name="item"/> is null.</exception>
        /// <exception cref="JsonSerializationException">When there was an issue serializing.</exception>
        public string SerializeJson(object item)
        {
            // Null is rejected here; SerializeNullObject is the separate path for writing a JSON
            // null.
            Errors.AssertNotNull(item, nameof(item));

            // A null indent option means minified output; any value switches to the indented
            // writer path below.
            if (this.indentOption.HasValue)
            {
                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb, CultureInfo.InvariantCulture);
                // Disposing the JSON writer also closes the StringWriter, but the StringBuilder
                // contents remain readable through sw afterwards.
                using (JsonTextWriter jsonWriter = new JsonTextWriter(sw))
                {
                    jsonWriter.Formatting = Newtonsoft.Json.Formatting.Indented;
                    jsonWriter.IndentChar = this.indentOption == JsonSerializer.IndentOption.Spaces ? ' ' : '\t';
                    // Tab indentation keeps the writer's default indentation count, so
                    // indentLength only applies to spaces; for example, Spaces with length 4 gives
                    // four spaces per nesting level.
                    if (this.indentOption != JsonSerializer.IndentOption.Tab)
                    {
                        jsonWriter.Indentation = this.indentLength;
                    }

                    // Serializer.Create applies the same settings that the minified path passes to
                    // SerializeObject, so both paths share casing and null handling.
                    Newtonsoft.Json.JsonSerializer serializer = Newtonsoft.Json.JsonSerializer.Create(this.settings);
                    serializer.Serialize(jsonWriter, item);
                }

                // The text is read only after the using block, so everything the writer buffered
                // has been flushed into the builder.
                return sw.ToString();
            }
            else
            {
                return JsonConvert.SerializeObject(item, this.settings);
            }
        }

        /// <summary>
        /// Serializes a null object of the specified type.
        /// </summary>
        /// <typeparam name="T">The null object type to be serialized.</typeparam>
        /// <returns>The binary serialized null object.</returns>
        public byte[] SerializeNullObject<T>()
        {
            // The type parameter is never used; every T yields the same four-byte UTF-8 literal
            // null.
            return JsonSerializer.Encoding.GetBytes("null");
        }

        /// <summary>
        /// Tries to deserialize the <paramref name="serializedData"/>.
        /// </summary>
        /// <typeparam name="T">The serialized object type.</typeparam>
        /// <param name="serializedData">The binary serialized data.</param>
        /// <param name="deserializedObject">The deserialized object.</param>
        /// <returns><c>true</c> when the data was deserialized, <c>false</c> otherwise.</returns>
        public bool TryDeserialize<T>(byte[] serializedData, out T deserializedObject)
        {
            // The out value is set before any early return, so callers see default(T) whenever
            // false is returned.
            deserializedObject = default;
            // Null or empty byte arrays return false without logging, unlike decode or parse
            // failures.
            if (!serializedData.HasData())
            {
                return false;
            }

            try
            {
                // Decoding errors are caught below and logged, while JSON failures are logged
                // inside TryDeserializeJson itself.
                string data = Encoding.GetString(serializedData);
                return this.TryDeserializeJson<T>(data, out deserializedObject);
            }
            catch (Exception exception)
            {
                exception.LogError("There was an error deserializing.");
                return false;
            }
        }

        /// <summary>
        /// Tries to deserialize the <paramref name="serializedData"/>.
        /// </summary>
        /// <param name="serializedData">The binary serialized data.</param>
        /// <param name="deserializedObject">The deserialized object.</param>
        /// <returns><c>true</c> when the data was deserialized, <c>false</c> otherwise.</returns>
        public bool TryDeserialize(byte[] serializedData, out object deserializedObject)
        {
            deserializedObject = default;
            if (!serializedData.HasData())
            {
                return false;
            }

            try
            {
                string data = Encoding.GetString(serializedData);
                return this.TryDeserializeJson(data, out deserializedObject);
            }
            catch (Exception exception)
            {
                exception.LogError("There was an error deserializing.");
                return false;
            }
        }

        /// <summary>
        /// Tries to deserialize the <paramref name="serializedData"/>.
        /// </summary>
        /// <typeparam name="T">The serialized object type.</typeparam>
        /// <param name="serializedData">The serialized data in JSON format.</param>
        /// <param name="deserializedObject">The deserialized object.</param>
        /// <returns><c>true</c> when the data was deserialized, <c>false</c> otherwise.</returns>
        public bool TryDeserializeJson<T>(string serializedData, out T deserializedObject)
        {
            deserializedObject = default;
            // Whitespace-only text is treated as no data and is not logged, matching the check
            // DeserializeJson would otherwise throw on.
            if (string.IsNullOrWhiteSpace(serializedData))
            {
                return false;
            }

            try
            {
                // The out value stays default if deserialization throws partway through.
                deserializedObject = this.DeserializeJson<T>(serializedData);
                return true;
            }
            catch (Exception exception)
            {
                exception.LogError("There was an error deserializing.");
                return false;
            }
        }

        /// <summary>
        /// Tries to deserialize the <paramref name="serializedData"/>.
        /// </summary>
        /// <param name="serializedData">The serialized data in JSON format.</param>
        /// <param name="deserializedObject">The deserialized object.</param>
        /// <returns><c>true</c> when the data was deserialized, <c>false</c> otherwise.</returns>
        public bool TryDeserializeJson(string serializedData, out object deserializedObject)
        {
            deserializedObject = default;
            if (string.IsNullOrWhiteSpace(serializedData))
            {
                return false;
            }

            try
            {
                deserializedObject = this.DeserializeJson(serializedData);
                return true;
            }
            catch (Exception exception)
            {
                exception.LogError("There was an error deserializing.");
                return false;
            }
        }

        /// <summary>
        /// Tries to serialize the <paramref name="item"/>.
        /// </summary>
        /// <param name="item">The item to serialize.</param>
        /// <param name="serializedData">The binary serialized data.</param>
        /// <returns><c>true</c> when the item was serialized, <c>false</c> otherwise.</returns>
        public bool TrySerialize(object item, out byte[] serializedData)
        {
            serializedData = default;
            // Null items return false silently, where SerializeJson would throw.
            if (item.IsNull())
            {
                return false;
            }

            try
            {
                // A false return here has already been logged by TrySerializeJson, so it is not
                // logged again.
                if (!this.TrySerializeJson(item, out string localSerializedData))
                {
                    return false;
                }

                serializedData = Encoding.GetBytes(localSerializedData);
                return true;
            }
            catch (Exception exception)
            {
                exception.LogError("There was an error serializing the item.");
                return false;
            }
        }

        /// <summary>
        /// Tries to serialize the <paramref name="item"/>.
        /// </summary>
        /// <param name="item">The item to serialize.</param>
        /// <param name="serializedData">The JSON serialized data.</param>
        /// <returns><c>true</c> when the item was serialized, <c>false</c> otherwise.</returns>
        public bool TrySerializeJson(object item, out string serializedData)
        {
            serializedData = default;
            if (item.IsNull())
            {
                return false;
            }

            try
            {
                serializedData = this.SerializeJson(item);
                return true;
            }
            catch (Exception exception)
            {
                exception.LogError("There was an error serializing the item.");
                return false;
            }
        }

        /// <summary>
        /// Tries to serialize a null object of the specified type.
        /// </summary>
        /// <typeparam name="T">The null object type to be serialized.</typeparam>
        /// <param name="serializedData">The serialized null object data in binary.</param>
        /// <returns><c>true</c> when the item was serialized, <c>false</c> otherwise.</returns>
        public bool TrySerializeNullObject<T>(out byte[] serializedData)
        {
            serializedData = default;
            // The catch only guards the encoding call, since SerializeNullObject does nothing
            // else.
            try
            {
                serializedData = this.SerializeNullObject<T>();
                return true;
            }
            catch (Exception exception)
            {
                exception.LogError("There was an error serializing the null object");
                return false;
            }
        }
    }
}
