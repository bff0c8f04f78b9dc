namespace WelsaDex.Security
{
    /// <summary>
    /// List of the possible reasons why a user account can be disabled
    /// </summary>
    public enum UserDisabledReasons
    {
        /// <summary>
        /// None is 0, the default value; the other reasons follow implicitly as 1 to 3.
        /// </summary>
        None = 0,
        Security,
        Delinquent,
        ForgetMe
    }

    /// <summary>
    /// List of the possible roles a user account can have
    /// </summary>
    [System.Flags]
    public enum UserRoles
    {
        /// <summary>
        /// Each role is one bit, so roles combine with |. User | Administrator is 0x0003, for
        /// example. 0x0001 through 0x1000 use bits 0 to 12.
        /// </summary>
        None = 0,
        User = 0x0001,
        Administrator = 0x0002,
        Developer = 0x0004,
        Partner = 0x0008,
        PortalUser = 0x0010,
        PortalManager = 0x0020,
        ManagedPartner = 0x0040,
        ServiceProvider = 0x0080,
        ActivationUser = 0x0100,
        RestrictedAdmin = 0x0200,
        PstEnterpriseUser = 0x0400,
        /// <summary>
        /// NetTermsApprover uses bit 11. After MustMaskProperties the next free bit is 0x2000.
        /// </summary>
        NetTermsApprover = 0x0800,

        /// <summary>
        /// Indicates that all of a user's properties should be masked that otherwise would not be masked.  (Properties that would be masked anyway become hidden instead of masked.)
        /// Use this role to not give a user the ability to ignore masking-based data-access restrictions.
        /// </summary>
        MustMaskProperties = 0x1000,

        //NOTE: These roles are not bits - this is an application for setting requirements on their account
        Everyone = 0xffffff
    }
}
