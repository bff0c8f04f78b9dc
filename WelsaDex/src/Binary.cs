using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;

namespace WelsaDex
{
	public static class Binary
	{
		/// <summary>
		/// Serializes an object into an array of bytes.
		/// </summary>
		/// <param name="o">The object to be serialized.</param>
		/// <returns>An array of bytes representing the serialized object, of length 0 if <paramref name="o"/> is null.</returns>
		public static byte[] Serialize(object o)
		{
			// A null object becomes an empty array, and Deserialize turns an empty array into new
			// T(), so null never round-trips back to null.
			if (o == null)
			{
				return new byte[0];
			}

			using (var stream = new MemoryStream())
			{
				var binaryFormatter = new BinaryFormatter();
				binaryFormatter.Serialize(stream, o);

				stream.Seek(0, SeekOrigin.Begin);
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Deserializes an array of bytes to an object.
		/// </summary>
		/// <typeparam name="T">The type of object to be deserialized.</typeparam>
		/// <param name="bytes">The array of bytes to be deserialized.</param>
		public static T Deserialize<T>(byte[] bytes) where T : new()
		{
			// Null or empty input yields a fresh default instance rather than null, which is why T
			// needs a parameterless constructor.
			if (!bytes.HasData())
			{
				return new T();
			}

			using (var stream = new MemoryStream(bytes))
			{
				var binaryFormatter = new BinaryFormatter();

				// The cast throws InvalidCastException if the bytes hold a different type than T.
				return (T)binaryFormatter.Deserialize(stream);
			}
		}

		/// <summary>
		/// Reads all data from the stream.
		/// </summary>
		/// <param name="stream">The stream to read from.</param>
		/// <returns>The byte array.</returns>
		public static byte[] ReadAllBytes(this Stream stream)
		{
			Errors.AssertNotNull(stream, "stream");

			using (var ms = new MemoryStream())
			{
				// Copying starts at the stream's current position, not at its beginning, and the
				// caller's stream is left open.
				stream.CopyTo(ms);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Reads all data from the stream.
		/// </summary>
		/// <param name="stream">The stream to read from.</param>
		/// <returns>The byte array.</returns>
		public static async Task<byte[]> ReadAllBytesAsync(this Stream stream)
		{
			Errors.AssertNotNull(stream, "stream");

			using (var memoryStream = new MemoryStream())
			{
				await stream.CopyToAsync(memoryStream);

				return memoryStream.ToArray();
			}
		}
	}
}
