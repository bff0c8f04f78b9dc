/*
 * Groups string constants by the call they serve: cmdlet names, Active Directory (LDAP) attribute
 * names read from groups and from contacts, parameter names for the contact, group, user and Get-
 * cmdlets, and property names read from group members. The same string recurs across classes, for
 * example Confirm, Identity, Alias, DisplayName, WindowsEmailAddress, ResultSize and
 * HiddenFromAddressListsEnabled, so changing one entry changes only the calls that use that class.
 */
namespace ActiveDirectoryCmdlets.CommandLets
{
    /// <summary>
    /// Exchange Online command, parameter and property names and Active Directory attribute names used by the
    /// directory sync cmdlets.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Exchange cmdlets accept this as the ResultSize value, which makes them return every
        /// matching object instead of stopping at their default limit.
        /// </summary>
        public const string Unlimited = "Unlimited";

        /// <summary>
        /// Exact Exchange Online cmdlet names. Get-Contact and Set-Contact act on a contact's
        /// general properties such as phone and address, while New-, Set- and Remove-MailContact
        /// act on the mail-enabled contact itself.
        /// </summary>
        public static class Office365Commands
        {
            public const string AddDistributionGroupMember = "Add-DistributionGroupMember";
            public const string GetContact = "Get-Contact";
            public const string GetDistributionGroup = "Get-DistributionGroup";
            public const string GetDistributionGroupMember = "Get-DistributionGroupMember";
            public const string GetUser = "Get-User";
            public const string NewDistributionGroup = "New-DistributionGroup";
            public const string NewMailContact = "New-MailContact";
            public const string RemoveDistributionGroup = "Remove-DistributionGroup";
            public const string RemoveDistributionGroupMember = "Remove-DistributionGroupMember";
            public const string RemoveMailContact = "Remove-MailContact";
            public const string SetContact = "Set-Contact";
            public const string SetDistributionGroup = "Set-DistributionGroup";
            public const string SetMailContact = "Set-MailContact";
        }

        /// <summary>
        /// Contact and Person are values of the objectClass attribute, not attribute names.
        /// msExchHideFromAddressLists and msExchRequireAuthToSendTo are Exchange schema attributes
        /// that correspond to the HiddenFromAddressListsEnabled and
        /// RequireSenderAuthenticationEnabled group parameters.
        /// </summary>
        public static class GroupAdAttributeNames
        {
            public const string Contact = "contact";
            public const string DisplayName = "displayName";
            public const string EmailAddress = "mail";
            public const string HiddenFromAddressList = "msExchHideFromAddressLists";
            public const string NickName = "mailNickname";
            public const string ObjectClass = "objectClass";
            public const string Person = "person";
            public const string RequireSenderAuthenticationEnabled = "msExchRequireAuthToSendTo";
            public const string UserPrincipalName = "userPrincipalName";
        }

        /// <summary>
        /// These are LDAP names, and several are short or named differently from the Exchange
        /// parameters in ContactParameters: l corresponds to City, st to StateOrProvince, sn to
        /// LastName, givenName to FirstName, mobile to MobilePhone, physicalDeliveryOfficeName to
        /// Office and mailNickname to Alias.
        /// </summary>
        public static class ContactAdAttributeNames
        {
            public const string City = "l";
            public const string Company = "company";
            public const string Department = "department";
            public const string DisplayName = "displayName";
            public const string EmailAddress = "mail";
            public const string Fax = "facsimileTelephoneNumber";
            public const string GivenName = "givenName";
            public const string HiddenFromAddressListEnabled = "msExchHideFromAddressLists";
            public const string HomePhone = "homePhone";
            public const string Initials = "initials";
            public const string MailNickname = "mailNickname";
            public const string Mobile = "mobile";
            public const string Pager = "pager";
            public const string Phone = "telephoneNumber";
            public const string PhysicalDeliveryOfficeName = "physicalDeliveryOfficeName";
            public const string PostalCode = "postalCode";
            public const string State = "st";
            public const string StreetAddress = "streetAddress";
            public const string Surname = "sn";
            public const string Title = "title";
        }

        /// <summary>
        /// ExternalEmailAddress is the address outside the organization where a mail contact's mail
        /// is delivered. WindowsEmailAddress is the directory mail address, which for a contact may
        /// differ from it.
        /// </summary>
        public static class ContactParameters
        {
            public const string Alias = "Alias";
            public const string City = "City";
            public const string Company = "Company";
            public const string Confirm = "Confirm";
            public const string Department = "Department";
            public const string DisplayName = "DisplayName";
            public const string ExternalEmailAddress = "ExternalEmailAddress";
            public const string Fax = "Fax";
            public const string FirstName = "FirstName";
            public const string HiddenFromAddressListsEnabled = "HiddenFromAddressListsEnabled";
            public const string HomePhone = "HomePhone";
            public const string Identity = "Identity";
            public const string Initials = "Initials";
            public const string LastName = "LastName";
            public const string MobilePhone = "MobilePhone";
            public const string Name = "Name";
            public const string Office = "Office";
            public const string Pager = "Pager";
            public const string Phone = "Phone";
            public const string PostalCode = "PostalCode";
            public const string StateOrProvince = "StateOrProvince";
            public const string StreetAddress = "StreetAddress";
            public const string Title = "Title";
            public const string WindowsEmailAddress = "WindowsEmailAddress";
        }

        /// <summary>
        /// Member is the recipient parameter of Add-DistributionGroupMember and
        /// Remove-DistributionGroupMember, which name the group in Identity.
        /// </summary>
        public static class GroupParameters
        {
            public const string Alias = "Alias";
            public const string Confirm = "Confirm";
            public const string DisplayName = "DisplayName";
            public const string Guid = "Guid";
            public const string HiddenFromAddressListsEnabled = "HiddenFromAddressListsEnabled";
            public const string Identity = "Identity";
            public const string Member = "Member";
            public const string Name = "Name";
            public const string PrimarySmtpAddress = "PrimarySmtpAddress";
            public const string RequireSenderAuthenticationEnabled = "RequireSenderAuthenticationEnabled";
            public const string WindowsEmailAddress = "WindowsEmailAddress";
        }

        public static class UserParameters
        {
            public const string Confirm = "Confirm";
            public const string WindowsEmailAddress = "WindowsEmailAddress";
        }

        /// <summary>
        /// Get-Contact and Get-DistributionGroup take Unlimited in ResultSize to list every object,
        /// and Get-DistributionGroupMember takes the group in Identity.
        /// </summary>
        public static class GetContactParameters
        {
            public const string Identity = "Identity";
            public const string ResultSize = "ResultSize";
        }

        public static class GetDistributionGroupParameters
        {
            public const string ResultSize = "ResultSize";
        }

        public static class GetDistributionGroupMemberParameters
        {
            public const string Identity = "Identity";
        }

        /// <summary>
        /// Property names on the objects that Get-DistributionGroupMember returns, not parameters.
        /// RecipientType tells apart, for example, a mailbox user and a mail contact among the
        /// members.
        /// </summary>
        public static class DistributionGroupMemberPropertyNames
        {
            public const string Guid = "Guid";
            public const string RecipientType = "RecipientType";
        }
    }
}
