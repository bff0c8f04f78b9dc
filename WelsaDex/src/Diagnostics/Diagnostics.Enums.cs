namespace WelsaDex.Diagnostics
{
    /// <summary>
    /// A value indicating the severity of a log event
    /// </summary>
    public enum EventLogLevel
    {
        /// <summary>
        /// Levels ascend by severity from 0, so threshold checks like "level &gt;= Warning" depend
        /// on this order. The names and numbers 0 to 5 match Serilog's LogEventLevel, so an integer
        /// cast maps each level to its same-named Serilog level.
        /// </summary>
        Verbose         = 0,                  // Anything and everything you might want to know about a running block of code.
        Debug           = Verbose       + 1,  // Internal system events that aren't necessarily observable from the outside.
        Information     = Debug         + 1,  // The lifeblood of operational intelligence - things happen.
        Warning         = Information   + 1,  // Service is degraded or endangered.
        Error           = Warning       + 1,  // Functionality is unavailable, invariants are broken or data is lost.
        /// <summary>
        /// Fatal is 5, the highest level; a new level placed above it would change threshold
        /// comparisons.
        /// </summary>
        Fatal           = Error         + 1,  // If you have a pager, it goes off when one of these occurs.
    }

    /// <summary>
    /// Enumerates high-level log event types
    /// </summary>
    public enum LogEventType
    {
        /// <summary>
        /// Zero is the default for an unset field, so an uninitialized event type reads as
        /// Unspecified.
        /// </summary>
        Unspecified = 0,

        // ---------------------------------------------------------------------------------
        // Database events
        // ---------------------------------------------------------------------------------

        /// <summary>
        /// Events were purged from one or more of the event logs.
        /// </summary>
        EventsRemoved,

        /// <summary>
        /// A database was created.
        /// </summary>
        DatabaseCreated,

        /// <summary>
        /// A database was deleted.
        /// </summary>
        DatabaseDropped,

        /// <summary>
        /// A table was created.
        /// </summary>
        TableCreated,

        /// <summary>
        /// A table was deleted.
        /// </summary>
        TableDropped,

        /// <summary>
        /// Table structure was updated.
        /// </summary>
        TableUpgraded,

        // ---------------------------------------------------------------------------------
        // Account events
        // ---------------------------------------------------------------------------------

        /// <summary>
        /// A new account was registered.
        /// </summary>
        AccountRegistered,

        /// <summary>
        /// An account was deleted.
        /// </summary>
        AccountDeleted,

        /// <summary>
        /// An account was verified.
        /// </summary>
        AccountVerified,

        /// <summary>
        /// An account was reset.
        /// </summary>
        AccountReset,

        /// <summary>
        /// An account email address was updated.
        /// </summary>
        AccountChangedEmailAddress,

        /// <summary>
        /// An account password was updated.
        /// </summary>
        AccountChangedPassword,

        /// <summary>
        /// A user attempt to lock an account.
        /// </summary>
        AccountLocked,

        /// <summary>
        /// An account was invited in an organization.
        /// </summary>
        AccountInvited,

        /// <summary>
        /// A user joined an organization
        /// </summary>
        AccountJoined,

        /// <summary>
        /// An organization was created.
        /// </summary>
        OrganizationCreated,

        /// <summary>
        /// An organization was deleted.
        /// </summary>
        OrganizationDeleted,

        /// <summary>
        /// A log in was successful.
        /// </summary>
        LoginSucceeded,

        /// <summary>
        /// A login attempt failed.
        /// </summary>
        LoginFailed,

        /// <summary>
        /// An authentication attempt succeeded.
        /// </summary>
        AuthenticationSucceeded,

        /// <summary>
        /// An authentication attempt failed.
        /// </summary>
        AuthenticationFailed,

        // ---------------------------------------------------------------------------------
        // Server events
        // ---------------------------------------------------------------------------------

        /// <summary>
        /// Unhandled exception
        /// </summary>
        UnhandledException,

        /// <summary>
        /// Values continue implicitly after UnhandledException (22), so Sql is 23. Inserting a
        /// member anywhere above shifts every later value by one.
        /// </summary>
        Sql,
        /// <summary>
        /// This is an event category, separate from EventLogLevel.Error; it has value 24.
        /// </summary>
        Error,
        WebService,
        Socket,
        Dns,
        EmailProcessing,
        Smtp,
        FullSmtpSession,
        SmtpLogic,
        Event,
        Aws,
        JobCreated,
        AppletProcessing,
        Activation,
        ResourceManagement,
        RecurringBilling,
        Cancellation,
        CommonSocketException,
        DatabaseEntityUpdate,
        PowerShell,
        /// <summary>
        /// UploadManager is 43. Add new event types after it so existing values stay unchanged.
        /// </summary>
        UploadManager,
    }
}
