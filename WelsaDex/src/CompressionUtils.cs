using System.IO;
using System.IO.Compression;

namespace WelsaDex
{
	/// <summary>
	/// Contains utility methods that simplify the process of compression and decompression of data.
	/// </summary>
	public static class CompressionUtils
	{
		/// <summary>
		/// Compresses a byte array.
		/// </summary>
		/// <param name="bytes">The byte array to be compressed.</param>
		/// <returns>The compressed array, if the <paramref name="bytes"/> array is <c>null</c> or empty, it returns it as is.</returns>
		public static byte[] Compress(byte[] bytes)
		{
			// Null or empty input is returned unchanged, so null stays null instead of becoming an
			// empty array.
			if (!bytes.HasData())
			{
				return bytes;
			}

			using (var outputStream = new MemoryStream())
			{
				// leaveOpen keeps outputStream usable after the GZipStream is disposed, and that
				// disposal must come before ToArray so the gzip trailer is written.
				using (var zipOutputStream = new GZipStream(outputStream, CompressionMode.Compress, true))
				{
					zipOutputStream.Write(bytes, 0, bytes.Length);
				}

				return outputStream.ToArray();
			}
		}

		/// <summary>
		/// Decompresses a byte array.
		/// </summary>
		/// <param name="bytes">The byte array to be decompressed.</param>
		/// <returns>The decompressed array, if the <paramref name="bytes"/> array is <c>null</c> or empty, it returns it as is.</returns>
		public static byte[] Decompress(byte[] bytes)
		{
			if (!bytes.HasData())
			{
				return bytes;
			}

			using (var outputStream = new MemoryStream())
			{
				using (var inputStream = new MemoryStream(bytes))
				{
					using (var zipInputStream = new GZipStream(inputStream, CompressionMode.Decompress, true))
					{
						var buffer = new byte[4096];
						int bytesRead;
						// Read returns 0 only at end of stream, so the loop drains the data in
						// 4096-byte chunks.
						while ((bytesRead = zipInputStream.Read(buffer, 0, buffer.Length)) > 0)
						{
							outputStream.Write(buffer, 0, bytesRead);
						}
					}
				}

				return outputStream.ToArray();
			}
		}
	}
}
