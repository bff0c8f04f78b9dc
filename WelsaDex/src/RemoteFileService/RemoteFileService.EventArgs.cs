/*
 * Completion arguments for two asynchronous operations, passing the error, cancellation flag and
 * caller state unchanged to AsyncCompletedEventArgs.
 */
using System;
using System.ComponentModel;

namespace WelsaDex.RemoteFileService
{
    public class RetrieveSummaryCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Adds no result property, so handlers see only the base fields.
        /// </summary>
        public RetrieveSummaryCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
        {
        }
    }

    public class GetClientLoggerLogAuthenticationCompletedEventArgs : AsyncCompletedEventArgs
    {
        public GetClientLoggerLogAuthenticationCompletedEventArgs(Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
        {
        }
    }
}
