using System;
using System.ComponentModel;

namespace WelsaDex.Migration.Clients.Google
{
    /// <summary>
    /// Represents a Google email forward action.
    /// </summary>
    public enum GoogleEmailForwardAction
    {
        /// <summary>
        /// Action unspecified.
        /// </summary>
        [Description(@"dispositionUnspecified")]
        DispositionUnspecified = 0,

        /// <summary>
        /// Leaves email in Inbox.
        /// </summary>
        [Description(@"leaveInInbox")]
        LeaveInInbox = 1,

        /// <summary>
        /// Mark email as archived.
        /// </summary>
        [Description(@"archive")]
        Archive = 2,

        /// <summary>
        /// Moves email to Trash.
        /// </summary>
        [Description(@"trash")]
        Trash = 3,

        /// <summary>
        /// Marks email as read.
        /// </summary>
        [Description(@"markRead")]
        MarkRead = 4,
    }
}
