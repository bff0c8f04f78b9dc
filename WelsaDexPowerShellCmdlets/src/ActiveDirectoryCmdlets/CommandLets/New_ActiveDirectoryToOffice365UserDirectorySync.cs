/*
 * A PowerShell cmdlet that brings Active Directory user accounts into Office 365 by running
 * Exchange remote PowerShell commands. Initialize fills in a default password, LDAP search filter
 * and exclusion pattern, then hands over to the base class. The overrides supply the AD and Office
 * 365 user lists and turn one AD search result into command parameters for create, update and
 * delete. Update and delete first read the recipient's RecipientType through Get-User, then route
 * to mailbox-specific or mail-user-specific commands. Three mapping dictionaries, each rebuilt
 * just before use, pair an Office 365 parameter name with the AD attribute it reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Linq;
using System.Management.Automation;
using System.Security;
using WelsaDex;
using WelsaDex.Powershell.Core;

namespace ActiveDirectoryCmdlets.CommandLets
{
    [Cmdlet(VerbsCommon.New, "ActiveDirectoryToOffice365UserDirectorySync")]
    [Description("Represents a process to sync users from active directory to office 365.")]
    public class New_ActiveDirectoryToOffice365UserDirectorySync : BaseActiveDirectoryToOffice365DirectorySync
    {
        /// <summary>
        /// Optional. When empty, Initialize replaces it with a generated value, and
        /// CreateOffice365Object gives this same password to every user it creates.
        /// </summary>
        [Parameter(Mandatory = false)]
        public string DefaultPassword;

        /// <summary>
        /// Only used on creation, to replace the domain part of the userPrincipalName sent as
        /// MicrosoftOnlineServicesID. Updates never read it.
        /// </summary>
        [Parameter(Mandatory = false)]
        public string DomainOverride;
    
        /// <summary>
        /// Keys are Office 365 cmdlet parameter names and values are AD attribute names. Each field
        /// stays null until its populate method runs, and it is reassigned on every call.
        /// </summary>
        private Dictionary<String, String> O365UserCreateParamsDictionary;
        private Dictionary<String, String> O365MailUpdateParamsDictionary;
        private Dictionary<String, String> O365UserUpdateParamsDictionary;
    
        /// <summary>
        /// Defaults are applied only where the caller left a value empty. base.Initialize runs
        /// last, so the base class already sees the filled-in password and filters.
        /// </summary>
        protected override void Initialize()
        {
            if (string.IsNullOrEmpty(DefaultPassword))
            {
                WriteDebug("No default user password for new users");
                // Generated once per Initialize call, so every user created in this run shares it.
                DefaultPassword = GenerateRandomPassword();
            
                WriteDebug("Generated a random password for new users");
            }

            if (string.IsNullOrEmpty(SearchFilter))
            {
                // Matches person/user objects only when displayName, mail and userPrincipalName
                // are all present, because the "=*" clauses are presence tests.
                SearchFilter = "(&(objectCategory=person)(objectClass=user)(displayName=*)(mail=*)(userPrincipalName=*))";
            }

            if (string.IsNullOrEmpty(ExclusionFilter))
            {
                // A regular-expression alternation of three prefixes, each anchored at the start
                // with ^.
                ExclusionFilter = "(^DiscoverySearchMailbox|^SystemMailbox|^FederatedEmail)";
            }
            
            base.Initialize();
        }
    
        protected override List<SyncObject> GetActiveDirectoryObjects()
        {
            // Any AD attribute named in the three maps must be listed here. Otherwise
            // Properties.Contains is false for it, and an empty string or fallback value is sent
            // instead.
            var propertiesToLoad = new[]
            {
                "displayName",
                "givenName",
                "initials",
                "mail",
                "mailNickname",
                "msExchHideFromAddressLists",
                "samAccountName",
                "sn",
                "userPrincipalName",
                // Various contact info
                "streetAddress",
                "l",
                "st",
                "postalCode",
                "c",
                // Other AD information
                "title",
                "company",
                "department",
                // Phone numbers
                "physicalDeliveryOfficeName",
                "telephoneNumber",
                "facsimileTelephoneNumber",
                "homePhone",
                "mobile",
                "pager"                
            };
        
            return GetActiveDirectoryObjects(propertiesToLoad, SyncObjectType.User);
        }

        protected override List<SyncObject> GetOffice365Objects()
        {
            // ResultSize Unlimited keeps Get-User from stopping at its default result limit.
            return GetOffice365Objects(
                "Get-User",
                new Dictionary<string, object>
                {
                    {"ResultSize", "Unlimited"}
                },
                SyncObjectType.User);
        }
        
        /// <summary>
        /// Create an office 365 mail user based on parameters required by Powershell.
        /// </summary>
        /// <param name="adObject"></param>
        protected override void CreateOffice365Object(SearchResult adObject) {
            
            Errors.AssertNotNull(adObject, string.Format("{0} cannot be null to create O365 object.", "adObject"));
            // New-MailUser takes its Password as a SecureString, so a fresh one is built character
            // by character from DefaultPassword on each call.
            var Password = new SecureString();

            foreach (var c in DefaultPassword) {
                Password.AppendChar(c);
                    
            }

            populateO365UserCreateParamsMap();

            var o365Parameters = new Dictionary<string, object>();
            foreach (var entry in O365UserCreateParamsDictionary) {
                // Alias comes from mailNickname when present. Otherwise it comes from
                // ParseAliasFromEmailAddress applied to the first mail value, and it is empty when
                // mail is absent too.
                if (entry.Key.Equals("Alias")) {
                    if (adObject.Properties.Contains(entry.Value)) {
                        o365Parameters.Add(entry.Key,
                           adObject.Properties.Contains(entry.Value)
                           ? adObject.Properties[entry.Value][0].ToString()
                           : string.Empty);
                    } else {
                        o365Parameters.Add(entry.Key,
                            adObject.Properties.Contains("mail")
                            ? ParseAliasFromEmailAddress(adObject.Properties["mail"][0].ToString())
                            : string.Empty);
                    }
                } else if (entry.Key.Equals("MicrosoftOnlineServicesID", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrWhiteSpace(DomainOverride))
                {
                    // The key comparison ignores case, and this branch applies only when
                    // DomainOverride has non-whitespace text. An absent userPrincipalName gives an
                    // empty string.
                    var upn = adObject.Properties.Contains(entry.Value)
                       ? adObject.Properties[entry.Value][0].ToString()
                       : string.Empty;

                    if (upn.Contains("@"))
                    {
                        upn = upn.Substring(0, upn.IndexOf('@') + 1) + DomainOverride;
                    }

                    o365Parameters.Add(entry.Key, upn);
                } else {
                    // Every other mapped parameter gets the first value of its attribute as a
                    // string, or an empty string when the attribute is missing.
                    o365Parameters.Add(entry.Key,
                       adObject.Properties.Contains(entry.Value)
                       ? adObject.Properties[entry.Value][0].ToString()
                       : string.Empty);
                }
            }

            // Added after the loop. The create map has no Password key, so this Add cannot collide
            // with an existing entry.
            o365Parameters.Add("Password", Password);

            ExecuteOffice365RemotePowerShell(Office365Credentials, "New-MailUser", o365Parameters);
        }

        /// <summary>
        /// Update an Office365 mailbox/mailuser based on id.
        /// </summary>
        /// <param name="id">Local ID of O365 object to update</param>
        /// <param name="adObject">Active Directory object to update O365 object with.</param>
        protected override void UpdateOffice365Object(string id, SearchResult adObject) {
            // Both checks run before any remote call, so a bad id or null result fails before
            // Office 365 is queried.
            Errors.AssertNotNullNorEmpty(id, string.Format("{0} cannot be null or empty to update O365 object.", "id"));
            Errors.AssertNotNull(adObject, string.Format("{0} cannot be null to update O365 object.", "adObject"));

            // The current RecipientType decides which Set- command applies. Only UserMailbox and
            // MailUser match the switch, and any other type leaves the object unchanged.
            var office365Object = GetOffice365Object("Get-User", id);
            var objectType = office365Object.Properties["RecipientType"].Value.ToString();

            switch (objectType) {
                case "UserMailbox":
                    UpdateOffice365Mailbox(id, adObject);
                    break;
                case "MailUser":
                    UpdateOffice365MailUser(id, adObject);
                    break;
            }   
        }

        /// <summary>
        /// Delete an Office 365 mailbox or mail user based on the id.
        /// </summary>
        /// <param name="id">Local ID of the O365 mailbox / mailuser to delete.</param>
        protected override void DeleteOffice365Object(string id) {
            // Deletion follows the same pattern as update: look up RecipientType, then choose
            // Remove-Mailbox or Remove-MailUser.
            Errors.AssertNotNullNorEmpty(id, string.Format("{0} cannot be null or empty to delete O365 object.", "id"));

            var office365Object = GetOffice365Object("Get-User", id);
            var objectType = office365Object.Properties["RecipientType"].Value.ToString();

            switch (objectType) {
                case "UserMailbox":
                    DeleteOffice365Mailbox(id);
                    break;
                case "MailUser":
                    DeleteOffice365MailUser(id);
                    break;
            }   
        }

        #region Update Office 365 Helpers
        /// <summary>
        /// Mail-related fields go through Set-MailUser and address, phone and organisation fields
        /// through Set-User. Both commands target the same Identity, and Set-MailUser runs first.
        /// </summary>
        private void UpdateOffice365MailUser(string id, SearchResult adObject) {
            // Update the 365 MailUser and User objects
            ExecuteOffice365RemotePowerShell(Office365Credentials, "Set-MailUser",
                getO365MailParametersForUpdate(adObject, id, "Set-MailUser"));
            ExecuteOffice365RemotePowerShell(Office365Credentials, "Set-User",
                getO365UserParametersForUpdate(adObject, id));
        }

        /// <summary>
        /// Same two-step update as for a mail user, except that Set-Mailbox is passed as the type,
        /// so ExternalEmailAddress is left out of the first command.
        /// </summary>
        private void UpdateOffice365Mailbox(string id, SearchResult adObject) {
            // Update the 365 Mailbox and User objects
            ExecuteOffice365RemotePowerShell(Office365Credentials, "Set-Mailbox",
                getO365MailParametersForUpdate(adObject, id, "Set-Mailbox"));
            ExecuteOffice365RemotePowerShell(Office365Credentials, "Set-User",
                getO365UserParametersForUpdate(adObject, id));
        }

        /// <summary>
        /// Name and DisplayName both read displayName, so a new recipient's Name equals its display
        /// name.
        /// </summary>
        private void populateO365UserCreateParamsMap() {
            O365UserCreateParamsDictionary = new Dictionary<String, String> {
               { "DisplayName", "displayName" },
               { "ExternalEmailAddress", "mail" },
               { "FirstName", "givenName" },
               { "Initials", "initials" },
               { "LastName", "sn" },
               { "MicrosoftOnlineServicesID", "userPrincipalName" },
               { "Name", "displayName" },
               { "Alias", "mailNickname" }
           };
        }

        /// <summary>
        /// mail feeds both ExternalEmailAddress and WindowsEmailAddress. The first is sent only for
        /// mail users.
        /// </summary>
        private void populateO365MailUpdateParamsMap() {
            O365MailUpdateParamsDictionary = new Dictionary<string, string> {
               { "DisplayName", "displayName" },
               { "ExternalEmailAddress", "mail" },
               { "HiddenFromAddressListsEnabled", "msExchHideFromAddressLists" },
               { "Name", "displayName" },
               { "WindowsEmailAddress", "mail" },
               { "Alias", "mailNickname" }
           };
        }

        /// <summary>
        /// Every entry here is sent to Set-User on each update, so an attribute missing in AD is
        /// sent as an empty string.
        /// </summary>
        private void populateO365UserUpdateParamsMap() {
            O365UserUpdateParamsDictionary = new Dictionary<string, string> {
               { "FirstName", "givenName" },
               { "Initials", "initials" },
               { "LastName", "sn" },
               { "StreetAddress", "streetAddress" },
               { "City", "l" },
               { "StateOrProvince", "st" },
               { "PostalCode", "postalCode" },
               { "Title", "title" },
               { "Company", "company" },
               { "Department", "department" },
               { "Office", "physicalDeliveryOfficeName" },
               { "Phone", "telephoneNumber" },
               { "Fax", "facsimileTelephoneNumber" },
               { "HomePhone", "homePhone" },
               { "MobilePhone", "mobile" },
               { "Pager", "pager" }
           };
        }

        /// <summary>
        /// Identity is added first. The map has no Identity key, so the loop cannot add a
        /// duplicate.
        /// </summary>
        private Dictionary<String, object> getO365UserParametersForUpdate(SearchResult adObject, string id) {

            var o365Parameters = new Dictionary<string, object>();

            o365Parameters.Add("Identity", id);

            populateO365UserUpdateParamsMap();

            foreach (var entry in O365UserUpdateParamsDictionary) { 
                o365Parameters.Add(entry.Key, 
                    adObject.Properties.Contains(entry.Value)
                    ? adObject.Properties[entry.Value][0].ToString()
                    : string.Empty);
            }

            return o365Parameters;
        }

        /// <summary>
        /// The type argument must be exactly "Set-MailUser" or "Set-Mailbox", because the
        /// comparison is case-sensitive. Any other value also drops ExternalEmailAddress.
        /// </summary>
        private Dictionary<String, object> getO365MailParametersForUpdate(SearchResult adObject, string id, string type) {
            var o365Parameters = new Dictionary<string, object>();
        
            o365Parameters.Add("Identity", id);

            populateO365MailUpdateParamsMap();

            foreach (var entry in O365MailUpdateParamsDictionary) {
                if (entry.Key.Equals("ExternalEmailAddress")) {
                    if (type.Equals("Set-MailUser")) {
                        o365Parameters.Add(entry.Key,
                        adObject.Properties.Contains(entry.Value)
                        ? adObject.Properties[entry.Value][0].ToString()
                        : string.Empty);
                    }
                } else if (entry.Key.Equals("Alias")) {
                    // Same Alias fallback as on creation, so create and update derive the alias
                    // identically.
                    if (adObject.Properties.Contains(entry.Value)) {
                        o365Parameters.Add(entry.Key,
                           adObject.Properties.Contains(entry.Value)
                           ? adObject.Properties[entry.Value][0].ToString()
                           : string.Empty);
                    } else {
                    o365Parameters.Add(entry.Key,
                       adObject.Properties.Contains("mail")
                       ? ParseAliasFromEmailAddress(adObject.Properties["mail"][0].ToString())
                       : string.Empty);
                    }
                } else if (entry.Key.Equals("HiddenFromAddressListsEnabled")) {
                    // Boolean.Parse accepts "TRUE" or "FALSE" in any case and throws
                    // FormatException for other text. A missing attribute sends false, so the
                    // recipient is shown in address lists.
                    o365Parameters.Add(entry.Key,
                        adObject.Properties.Contains(entry.Value)
                        ? Boolean.Parse(adObject.Properties[entry.Value][0].ToString())
                        : false);
                } else {
                    o365Parameters.Add(entry.Key,
                        adObject.Properties.Contains(entry.Value)
                        ? adObject.Properties[entry.Value][0].ToString()
                        : string.Empty);
                }
                
            }    

            return o365Parameters;
        }
        #endregion

        #region Delete Office 365 Helpers

        /// <summary>
        /// Removal needs only the Identity, and the shared parameter builder supplies it.
        /// </summary>
        private void DeleteOffice365MailUser(string id) {
            ExecuteOffice365RemotePowerShell(Office365Credentials, "Remove-MailUser",
                getO365ParametersForDelete(id));
        }

        private void DeleteOffice365Mailbox(string id) {
            ExecuteOffice365RemotePowerShell(Office365Credentials, "Remove-Mailbox",
                getO365ParametersForDelete(id));
        }
        /// <summary>
        /// Confirm false keeps the remote Remove- command from waiting for an interactive
        /// confirmation.
        /// </summary>
        private Dictionary<String, object> getO365ParametersForDelete (string id) {
            return new Dictionary<string, object>
            {
                { "Identity", id },
                { "Confirm", false }
            };
        }
        #endregion
    }
}
