/*
 * Plain data holder for one logged event: an id, an IsDeleted flag, creation time, event type,
 * organization and user ids, IP address and three free-text detail fields. It has no logic of its
 * own.
 */
using System;

namespace WelsaDex.Diagnostics 
{
    public class EventLog
    {
        public Guid Id                      { get; set; }
        public bool IsDeleted               { get; set; }
        public DateTime Created             { get; set; }
        public LogEventType Event           { get; set; }
        public Guid OrganizationId          { get; set; }
        public Guid SystemUserId            { get; set; }
        public String IpAddress             { get; set; }
        public String Details1              { get; set; }
        public String Details2              { get; set; }
        public String Details3              { get; set; }
    }
}
