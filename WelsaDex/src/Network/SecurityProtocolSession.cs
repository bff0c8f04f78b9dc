/*
 * Swaps the process-wide ServicePointManager.SecurityProtocol for the lifetime of a using block
 * and puts the earlier value back on Dispose, logging both steps with readable flag names.
 */
using System;
using System.Linq;
using System.Net;
using WelsaDex.Diagnostics;

namespace WelsaDex.Network
{
    /// <summary>
    /// Provides some context logging around ServicePointManager.SecurityProtocol value being set
    /// within some scope.
    /// </summary>
    public class SecurityProtocolSession : IDisposable
    {
        #region Private Fields
        private SecurityProtocolType? preservedSecurityProtocolType = null;
        private string newType;
        private string oldType;
        #endregion // Private Fields

        #region Constructors
        public SecurityProtocolSession(SecurityProtocolType securityProtocolType)
        {
            var existingValue = ServicePointManager.SecurityProtocol;
            // When the value already matches, nothing is logged or saved, and Dispose later leaves
            // the setting alone.
            if (existingValue != securityProtocolType)
            {
                this.oldType = String.Join(" | ", FlagsUtils.GetApplicableValues(existingValue));
                this.newType = String.Join(" | ", FlagsUtils.GetApplicableValues(securityProtocolType));
                Log.Verbose("Stepping into ServicePointManager.SecurityProtocol value {newType} from {oldType}.", newType, oldType);

                // Having a value here is what tells Dispose a restore is owed; because the setting
                // is shared by the whole process, nested sessions have to be disposed in reverse
                // order of creation to end on the first saved value.
                this.preservedSecurityProtocolType = existingValue;
                ServicePointManager.SecurityProtocol = securityProtocolType;
            }
        }
        #endregion // Constructors

        #region IDisposable
        /// <summary>
        /// Restores the ServicePointManager.SecurityProtocol value that was in effect before this session.
        /// </summary>
        public void Dispose()
        {
            if (this.preservedSecurityProtocolType.HasValue)
            {
                Log.Verbose("Stepping back to ServicePointManager.SecurityProtocol value {oldType} from {newType}.", oldType, newType);
                ServicePointManager.SecurityProtocol = this.preservedSecurityProtocolType.Value;
            }
        }
        #endregion // IDisposable
    }
}
