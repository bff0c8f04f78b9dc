/*
 * Stores raw response bytes as files in the system temp folder and hands them back while they are
 * younger than TimeSpan. GetCacheFilePath turns the request's URI, content type, method,
 * credentials, headers and body into one hashed file name, and both GetCachedResponse and
 * SetCachedResponse go through it, so a read finds a file only when every one of those parts
 * matches an earlier write. One static lock, shared by every instance, lets reads run together
 * while a write runs alone.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace WelsaDex.Network
{
    /// <summary>
    /// Provides http caching mechanism after the fact, i.e. after httproundtrip.
    /// </summary>
    public class DiskHttpCaching
    {
        #region Static Readonly Fields
        /// <summary>
        /// Static, so all instances in the process share it; NoRecursion means a thread that
        /// already holds it and enters again gets a LockRecursionException.
        /// </summary>
        private static ReaderWriterLockSlim readerWriteLock = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
        #endregion // Static Readonly Fields

        #region Constructors
        public DiskHttpCaching(TimeSpan timeSpan)
        {
            Errors.AssertNotNull(timeSpan);
            this.TimeSpan = timeSpan;
        }
        #endregion // Constructors

        #region Properties
        public TimeSpan TimeSpan { get; set; }
        #endregion // Properties

        #region DiskHttpCaching cache
        public byte[] GetCachedResponse(HttpClient httpClient, byte[] requestBytes)
        {
            Errors.AssertNotNull(httpClient);

            string filePath = GetCacheFilePath(httpClient, requestBytes);
            Errors.AssertNotNullNorWhiteSpace(filePath);

            readerWriteLock.EnterReadLock();
            try
            {
                if (!File.Exists(filePath))
                {
                    return null;
                }

                var lastWriteTimeUtc = File.GetLastWriteTimeUtc(filePath);

                // The entry expires once its write time plus TimeSpan is in the past: with a
                // TimeSpan of 10 minutes, a file written 11 minutes ago gives null and the caller
                // has to go to the network again.
                if ((lastWriteTimeUtc.Add(TimeSpan) < DateTime.UtcNow))
                {
                    return null;
                }

                return File.ReadAllBytes(filePath);
            }
            finally
            {
                readerWriteLock.ExitReadLock();
            }
        }

        public void SetCachedResponse(HttpClient httpClient, byte[] requestBytes,  byte[] responseBytes)
        {
            Errors.AssertNotNull(httpClient);
            Errors.Assert(Utils.HasData(responseBytes));

            string filePath = GetCacheFilePath(httpClient, requestBytes);
            Errors.AssertNotNullNorWhiteSpace(filePath);

            readerWriteLock.EnterWriteLock();
            try
            {
                // Holding the write lock keeps readers in this process from looking between the
                // delete and the new write.
                if(File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                File.WriteAllBytes(filePath, responseBytes);
            }
            finally
            {
                readerWriteLock.ExitWriteLock();
            }
        }
        #endregion // DiskHttpCaching cache

        public string GetCacheFilePath(HttpClient httpClient, byte[] requestBytes)
        {
            Errors.AssertNotNull(httpClient);
            Errors.AssertNotNull(httpClient.Request);
            Errors.AssertNotNull(httpClient.Request.RequestUri);

            // Unique per serviceType
            var sb = new StringBuilder();
            sb.AppendLine(httpClient.Request.RequestUri.ToString());
            sb.AppendLine(httpClient.RequestContentType);
            sb.AppendLine(httpClient.RequestMethod);

            if(httpClient.Credentials != null)
            {
                var networkCredential = httpClient.Credentials as NetworkCredential;
                if(networkCredential != null)
                {
                    sb.AppendLine(networkCredential.Domain);
                    sb.AppendLine(networkCredential.UserName);
                    sb.AppendLine(networkCredential.Password);
                }
            }

            if (httpClient.RequestHeaders != null)
            {
                // Headers are appended in the collection's order, so the same headers added in
                // another order give a different file name.
                foreach (string key in httpClient.RequestHeaders.Keys)
                {
                    sb.AppendLine(key + ":" + httpClient.RequestHeaders[key]);
                }
            }

            if (Utils.HasData(requestBytes))
            {
                sb.AppendLine(requestBytes.AsString());
            }

            var fileName = string.Format(CultureInfo.InvariantCulture, "DiskHttpCaching-{0}.tmp", sb.ToString().ComputeHash64());
            return Path.Combine(Path.GetTempPath(), fileName);
        }
    }
}
