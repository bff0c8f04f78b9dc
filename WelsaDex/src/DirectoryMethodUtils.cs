using System.IO;
using System.Linq;

namespace WelsaDex
{
    public class DirectoryMethodUtils
    {
        /// <summary>
        /// Gets size of the directory, in bytes, following its unit conversion. 
        /// Returns a zero value if the directory is null or not existed.
        /// </summary>
        /// <param name="directoryPath">Eg. D:\New folder.</param>
        /// <returns>Returns directory size eg.100MB.</returns>
        public static string GetDirectorySize(string directoryPath)
        {
            // A blank or missing path gives the formatted zero instead of throwing.
            if (string.IsNullOrWhiteSpace(directoryPath) || !Directory.Exists(directoryPath))
            {
                return Utils.Quantify(0f);
            }

            var directory = new DirectoryInfo(directoryPath);
            // Top level only, so files in subdirectories are not counted.
            var files = directory.EnumerateFiles("*", SearchOption.TopDirectoryOnly);
            // Summed as long so totals over the int range do not overflow.
            long totalSize = files.Sum(file => file.Length);

            // Returns as unit following its size.
            return Utils.Quantify(totalSize);
        }

        /// <summary>
        /// Gets total files of the directory, returns in string format;
        /// eg. Total files : 69,312
        /// </summary>
        /// <returns>Returns total files eg.50,000.</returns>
        public static string TotalFilesInDirectory(string directoryPath)
        {
            if (string.IsNullOrWhiteSpace(directoryPath) || !Directory.Exists(directoryPath))
            {
                return Utils.Quantify(0f);
            }

            var directory = new DirectoryInfo(directoryPath);
            // Top level only, as in GetDirectorySize.
            var files = directory.GetFiles("*", SearchOption.TopDirectoryOnly).ToList();
            var count = files.Count();

            // "N0" uses the current culture's group separator. For example, 69312 becomes "69,312"
            // under en-US.
            return count.ToString("N0");
        }
    }
}
