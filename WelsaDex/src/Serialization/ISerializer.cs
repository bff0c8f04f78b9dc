using Newtonsoft.Json;

namespace WelsaDex.Serialization
{
    /// <summary>
    /// Represents an interface responsible for serializing and deserializing object to and from a binary array.
    /// </summary>
    public interface ISerializer
    {
        /// <summary>
        /// Gets a binary byte array from a given object.
        /// </summary>
        /// <param name="item">Object to serialize.</param>
        /// <returns>Binary byte array.</returns>
        byte[] Serialize(object item);

        /// <summary>
        /// Attempts to get a binary byte array from a given object.
        /// </summary>
        /// <param name="item">Object to serialize.</param>
        /// <param name="serializedData">Binary serialized data.</param>
        /// <returns>Value indicating whether the object was serialized successfully.</returns>
        bool TrySerialize(object item, out byte[] serializedData);

        /// <summary>
        /// Gets a binary byte array containing a serialized null  Json object.
        /// </summary>
        /// <typeparam name="T">Type of object to serialize.</typeparam>
        /// <returns>Binary byte array.</returns>
        byte[] SerializeNullObject<T>();

        /// <summary>
        /// Attempts to get a binary byte array containing a serialized null  Json object.
        /// </summary>
        /// <typeparam name="T">Type of object to serialize.</typeparam>
        /// <param name="serializedData">Binary serialized data.</param>
        /// <returns>Value indicating whether the object was serialized successfully.</returns>
        bool TrySerializeNullObject<T>(out byte[] serializedData);

        /// <summary>
        /// Weakly deserializes a binary byte array into a .NET object.
        /// </summary>
        /// <param name="serializedData">Binary serialized data.</param>
        /// <returns>Object deserialized from binary.</returns>
        object Deserialize(byte[] serializedData);

        /// <summary>
        /// Attempts to deserialize a binary byte array into a .NET object.
        /// </summary>
        /// <param name="serializedData">Binary data.</param>
        /// <param name="deserializedObject">Deserialized object from binary.</param>
        /// <returns>Value indicating whether the object was serialized successfully.</returns>
        bool TryDeserialize(byte[] serializedData, out object deserializedObject);

        /// <summary>
        /// Deserializes a binary byte array into the specified type.
        /// </summary>
        /// <typeparam name="T">Type to deserialize the binary data into.</typeparam>
        /// <param name="serializedData">Binary serialized data.</param>
        /// <returns>Object cast to the specified type.</returns>
        T Deserialize<T>(byte[] serializedData);

        /// <summary>
        /// Attempts to deserialize a binary byte array into the specified type.
        /// </summary>
        /// <typeparam name="T">Type to deserialize the binary data into.</typeparam>
        /// <param name="serializedData">Binary serialized data.</param>
        /// <param name="deserializedObject">Deserialized object from binary.</param>
        /// <returns>Value indicating whether the object was cast successfully into the desired type.</returns>
        bool TryDeserialize<T>(byte[] serializedData, out T deserializedObject);
    }
}
