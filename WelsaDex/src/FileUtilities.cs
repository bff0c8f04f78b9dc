using System.IO;

namespace WelsaDex
{
    public static class FileUtilities
    {
        /// <summary>
        /// Flushes the stream; a file stream is flushed through to the disk.
        /// </summary>
        public static void FlushStream(Stream stream)
        {
            if (stream is FileStream fileStream)
                fileStream.Flush(true);
            else
                stream.Flush();
        }
    }
}
