// Stands in for System.Web.Services.Protocols.SoapHeader, SoapException and InvokeCompletedEventArgs
// (.NET Framework System.Web.Services.dll), which .NET 10 lacks.
using System;
using System.ComponentModel;

namespace System.Web.Services.Protocols
{
    public abstract class SoapHeader
    {
    }

    /// <summary>A soap:Fault from the server; Message is its faultstring.</summary>
    public class SoapException : Exception
    {
        public SoapException(string message) : base(message) { }
    }

    public class InvokeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal InvokeCompletedEventArgs(object[] results, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>Does not throw when Error is set (the generated On...Completed handlers read it first).</summary>
        public object[] Results { get { return results; } }
    }
}
