using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace WelsaDex.Diagnostics
{
    /// <summary>
    /// Responsible for getting an external IP address 
    /// <remarks>
    /// All lookup services are queried in parallel and the first answer wins.
    /// </remarks>
    /// </summary>
    [DebuggerNonUserCode]
    internal static class ExternalIPFinder
    {
        /// <summary>
        /// Attempts to find the Logger IP Address external
        /// This relies on publically available services
        /// </summary>
        /// <returns></returns>
        public static string TryToFindIPAddressExternal()
        {
            // raise the connection limit for the external ip finding
            ServicePointManager.DefaultConnectionLimit = 1000;
            // The client is disposed when this method returns, so any lookups still running after
            // the wait are abandoned with it.
            using (var client = new HttpClient())
            {
                string iPAddress = null;
                try
                {
                    string[] ipFindingUrls =
                    {
                        "http://tools.feron.it/php/ip.php",
                        "http://whatismyip.akamai.com/",
                        "http://canihazip.com/s",
                        "https://api.ipify.org/"
                    };

                    // Continuations, not the raw requests, are collected, so a failed lookup
                    // completes its task quietly instead of making WaitAll throw for it.
                    List<Task> tasks = new List<Task>(ipFindingUrls.Length);
                    var waitCancellation = new CancellationTokenSource();
                    foreach (var ipFindingUrl in ipFindingUrls)
                    {
                        tasks.Add(client.GetStringAsync(ipFindingUrl).ContinueWith((t) =>
                        {
                            if (t.Status == TaskStatus.RanToCompletion)
                            {
                                // The task list doubles as the lock object; only the first
                                // non-blank answer is kept, later answers are dropped.
                                lock (tasks)
                                {
                                    if (string.IsNullOrWhiteSpace(iPAddress))
                                    {
                                        iPAddress = t.Result?.Trim();
                                        // Cancelling the wait token makes WaitAll throw
                                        // OperationCanceledException, which the empty catch
                                        // absorbs; this is how the first answer ends the wait
                                        // early.
                                        waitCancellation.Cancel();
                                    }
                                }
                            }
                        }));
                    }

                    // Waits at most 10000 ms (10 seconds); when no service answers in time, null
                    // is returned.
                    Task.WaitAll(tasks.ToArray(), 10000, waitCancellation.Token);
                }
                catch
                {
                }
                // Null when every lookup failed or timed out; otherwise the trimmed text of the
                // first successful response.
                return iPAddress;
            }
        }
    }
}
