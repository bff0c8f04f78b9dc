namespace WelsaDex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;

    /// <summary>
    /// Zip helpers built on System.IO.Compression. The stream overloads keep their streams open and
    /// return data the caller owns.
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// Compresses a given file (curerntly created) and adds it to a zip target. Then deletes the original.
        /// </summary>
        /// <param name="fileFullName">The file to copy</param>
        /// <param name="entryName">The name to save the zip file as</param>
        /// <param name="targetFileName">The target file path to add the zip to.</param>
        /// <param name="compressionLevel">The zip compress level</param>
        /// <exception cref="ArgumentException">If any argument is null or whitespace.</exception>
        public static void CompressFileAndDeleteOriginal(string fileFullName, string entryName, string targetFileName, CompressionLevel compressionLevel = CompressionLevel.NoCompression)
        {
            // All three paths are checked before anything is deleted, so a bad argument deletes no
            // file.
            Errors.AssertNotNullNorWhiteSpace(fileFullName);
            Errors.AssertNotNullNorWhiteSpace(entryName);
            Errors.AssertNotNullNorWhiteSpace(targetFileName);

            // Delete the current zip
            File.Delete(targetFileName);

            // Now write to the new zip
            using (FileStream fsWrite = File.Open(targetFileName, FileMode.Create, FileAccess.Write))
            {
                // leaveOpen is true so the flush below can still reach the file stream; the outer
                // using closes it afterwards.
                using (ZipArchive zipEntryWrite = new ZipArchive(fsWrite, ZipArchiveMode.Create, true))
                {
                    zipEntryWrite.CreateEntryFromFile(fileFullName, entryName, compressionLevel);
                    // The flush runs before the archive is disposed, and the central directory is
                    // written at disposal, so this flush does not cover the finished archive.
                    FileUtilities.FlushStream(fsWrite);
                }
            }

            // Last, delete the original file
            File.Delete(fileFullName);
        }

        /// <summary>
        /// Creates a zip file.
        /// </summary>
        /// <param name="entryName">The name of the file to create in the zip file.</param>
        /// <param name="entryData">The text to put in the file of the zip file.</param>
        /// <param name="compressionLevel">The compression level to use for the zip. The default is to use optimal compression.</param>
        /// <returns>The zip file</returns>
        public static byte[] CreateZipArchive(string entryName, string entryData, CompressionLevel compressionLevel = CompressionLevel.Optimal)
        {
            Errors.AssertNotNullNorWhiteSpace(entryName);
            Errors.AssertNotNullNorWhiteSpace(entryData);

            MemoryStream memoryStream = new MemoryStream();
            // leaveOpen keeps the memory stream usable after disposal writes the central
            // directory. ToArray is only complete after this block ends.
            using (ZipArchive zipEntryWrite = new ZipArchive(memoryStream, ZipArchiveMode.Create, true))
            {
                StreamWriter writerEntry = new StreamWriter(zipEntryWrite.CreateEntry(entryName, compressionLevel).Open());
                writerEntry.Write(entryData);
                // The writer is flushed but not disposed, so buffered text must be pushed into the
                // entry before the archive closes.
                writerEntry.Flush();
            }
            return memoryStream.ToArray();
        }

        /// <summary>
        /// Create a zip archive containing the specified named streams.
        /// </summary>
        /// <param name="entryDictionary">A filename to stream dictionary</param>
        /// <param name="compressionLevel">The zip compress level</param>
        public static Stream CreateZipArchive(Dictionary<string, Stream> entryDictionary, CompressionLevel compressionLevel = CompressionLevel.Optimal)
        {
            Errors.AssertHasData(entryDictionary);

            MemoryStream memoryStream = new MemoryStream();
            using (ZipArchive archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true))
            {
                foreach (KeyValuePair<string, Stream> currentFile in entryDictionary)
                {
                    using (Stream entryStream = archive.CreateEntry(currentFile.Key, compressionLevel).Open())
                    {
                        // Each source is copied from its current position and is neither rewound
                        // nor disposed; the caller still owns it.
                        currentFile.Value.CopyTo(entryStream);
                    }
                }
            }

            // Rewound so the caller can read the archive from the start. The caller must dispose
            // the returned stream.
            memoryStream.Seek(0, SeekOrigin.Begin);
            return memoryStream;
        }

        /// <summary>
        /// This function will check to see if the path provided has a full path to a disk letter, and strip it off if found.
        /// <para/>So, for example "Z:\OldArchive" becomes "OldArchive".
        /// <para/>If there is no disk path it will return back the full path.  Example, <code>StripDriveLetterFromPath("OldArchive") is "OldArchive"</code>
        /// </summary>
        /// <param name="path">The path to test.</param>
        /// <returns>If there is a drive path, it will strip it off and return the balance of the path.  Otherwise, it will return back the path provided.</returns>
        /// <example><code>StripDriveLetterFromPath(@"Z:\Foo") is @"\Foo" and StripDriveLetterFromPath(@"Foo") is @"Foo"</code></example>
        public static string StripDriveLetterFromPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return string.Empty;
            }

            string drivePath = Path.GetPathRoot(path);

            // The root includes any separator, so @"Z:\Foo" gives "Foo", and a relative path has
            // an empty root and is returned whole.
            return path.Substring(drivePath.Length);
        }
    }
}
