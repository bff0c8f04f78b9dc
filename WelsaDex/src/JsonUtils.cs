using Newtonsoft.Json;
using System;

namespace WelsaDex
{
    /// <summary>
    /// This manages serialized activity state data.
    ///
    /// Why JSON?
    /// 1. Version-tolerant deserialization. If a draining job was saved under version n, but is deserialized
    ///    by version n+1, it can tolerate a bit of fuzz in missing object properties, extra object properties,
    ///    and radically adapted object structures.
    /// 2. Version-tolerant serialization. When a draining job was made by version n+1, but is deserialized
    ///    by version n, it can tolerate a bit of fuzz in missing object properties, extra object properties,
    ///    and radically adapted object structures.
    /// 3. Robust usage of object inheritance in the serialized schemas.
    ///    In BinaryFormatter, objects that lack the [Serializable] attribute will not serialize even if their base class does.
    ///    JSON does not require this attribute, which is a fairly big advantage in object inheritance.
    /// </summary>
    public static class JsonUtils
    {
        /// <summary>
        /// Serializes an object with the Json style, returns a string.
        /// </summary>
        /// <param name="target">Object to be serialized.</param>
        /// <param name="jsonSerializerSettings">Optional, json serializer settings.</param>
        /// <returns>Serialized string.</returns>
        public static string Serialize(object target, JsonSerializerSettings jsonSerializerSettings = null)
        {
            if (target == null)
            {
                return null;
            }

            if (jsonSerializerSettings == null)
            {
                jsonSerializerSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects };
            }

            return JsonConvert.SerializeObject(target, Formatting.None, jsonSerializerSettings);
        }

        /// <summary>
        /// Deserializes a string from json format to object.
        /// </summary>
        /// <param name="contextData">The string to be deserialized.</param>
        /// <param name="jsonSerializerSettings">Optional, json serializer settings.</param>
        /// <returns>The deserialized object.</returns>
        public static object Deserialize(string contextData, JsonSerializerSettings jsonSerializerSettings = null)
        {
            return Deserialize<object>(contextData, jsonSerializerSettings);
        }

        /// <summary>
        /// Deserializes a string from json format to object.
        /// </summary>
        /// <param name="contextData">The string to be deserialized.</param>
        /// <param name="jsonSerializerSettings">Optional, json serializer settings.</param>
        /// <returns>The deserialized object.</returns>
        public static T Deserialize<T>(string contextData, JsonSerializerSettings jsonSerializerSettings = null)
        {
            if (contextData == null)
            {
                return default(T);
            }

            if (jsonSerializerSettings == null)
            {
                jsonSerializerSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects };
            }

            return JsonConvert.DeserializeObject<T>(contextData, jsonSerializerSettings);
        }

        /// <summary>
        /// Attempts the json deserialize.
        /// </summary>
        /// <typeparam name="T">Object type.</typeparam>
        /// <param name="jsonString">The json string to be deserialized.</param>
        /// <param name="jsonSerializerSettings">Optional, json serializer settings.</param>
        /// <param name="result">Out variable, returned result with deserialized object.</param>
        /// <returns>Bool value indicating success or failure.</returns>
        public static bool TryJsonDeserialize<T>(string jsonString, JsonSerializerSettings jsonSerializerSettings, out T result)
        {
            result = default(T);
            try
            {
                result = Deserialize<T>(jsonString, jsonSerializerSettings);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Attempts json serialization.
        /// </summary>
        /// <typeparam name="T">Object type.</typeparam>
        /// <param name="objectToSerialize">Object to be serialized.</param>
        /// <param name="jsonSerializerSettings">Optional, json serializer settings.</param>
        /// <param name="result">Out variable, returned result with serialized object.</param>
        /// <returns>Bool value indicating success or failure.</returns>
        public static bool TryJsonSerialize<T>(T objectToSerialize, JsonSerializerSettings jsonSerializerSettings, out string result)
        {
            result = string.Empty;
            try
            {
                result = Serialize(objectToSerialize, jsonSerializerSettings);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
