/*
 * Syncs Active Directory contact objects to Office 365 mail contacts by overriding the hooks of
 * BaseActiveDirectoryToOffice365DirectorySync. AD entries are read with a fixed attribute list,
 * and Office 365 contacts are listed without a size limit. Creates, updates and deletes each
 * become remote PowerShell commands sent through ExecuteOffice365RemotePowerShell. Before a create
 * or an update, the code rebuilds a dictionary that maps Office 365 parameter names to AD
 * attribute names. It then fills a parameter dictionary from the first value of each mapped
 * attribute, using an empty string when the attribute is missing. An update sends two commands in
 * sequence: one for the mail-contact fields, then one for the general contact fields.
 */
using WelsaDex;
using WelsaDex.Powershell.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.DirectoryServices;

namespace ActiveDirectoryCmdlets.CommandLets
{
    /// <summary>
    /// Represents a process to sync active directory to office 365.
    ///
    /// Design:
    /// This cmdlet extends BaseActiveDirectoryToOffice365DirectorySync and must implement the abstract methods.
    /// -Sync operation is computed in several step:
    /// .1 For each AD object ensures that a corresponding item exists in Office 365. If none exists, new item is created.
    /// .2 For each Office 365 object ensures that a corresponding item exists in Active Directory. If none exists, the item is removed from Office 365.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "ActiveDirectoryToOffice365ContactDirectorySync")]
    [Description("Represents a process to sync contacts from active directory to office 365.")]
    public class New_ActiveDirectoryToOffice365ContactDirectorySync : BaseActiveDirectoryToOffice365DirectorySync
    {
        /// <summary>
        /// Maps Office 365 parameter names (keys) to AD attribute names (values) for creating a
        /// mail contact; a new instance replaces it on every create.
        /// </summary>
        private Dictionary<string, string> O365MailContactCreateParamsDictionary;
        /// <summary>
        /// Same kind of map for the mail-specific update command; it is rebuilt on each update
        /// before use.
        /// </summary>
        private Dictionary<string, string> O365MailContactUpdateParamsDictionary;
        /// <summary>
        /// Same kind of map for the general contact update command, which carries the name,
        /// address, organization and phone fields.
        /// </summary>
        private Dictionary<string, string> O365ContactUpdateParamsDictionary;

        /// <summary>
        /// Initialize.
        /// </summary>
        protected override void Initialize()
        {
            // Only a caller-supplied filter overrides the default; a null or empty filter falls
            // back to it.
            if (string.IsNullOrEmpty(this.SearchFilter))
            {
                // Matches contact objects that have both a display name and a mail attribute, so
                // contacts without an address are never fetched.
                this.SearchFilter = "(&(objectCategory=person)(objectClass=contact)(displayName=*)(mail=*))";
            }

            // The default is assigned before base.Initialize is called, so anything the base class
            // does while initializing already sees the filled-in filter.
            base.Initialize();
        }

        /// <summary>
        /// Get Active Directory Objects
        /// </summary>
        protected override List<SyncObject> GetActiveDirectoryObjects()
        {
            // Attributes to load for each AD contact; the list covers every attribute read by the
            // three parameter maps, so no mapped attribute is missing merely because it was not
            // requested.
            var properties = new string[] {
                Constants.ContactAdAttributeNames.DisplayName,
                Constants.ContactAdAttributeNames.GivenName,
                Constants.ContactAdAttributeNames.Initials,
                Constants.ContactAdAttributeNames.EmailAddress,
                Constants.ContactAdAttributeNames.MailNickname,
                Constants.ContactAdAttributeNames.HiddenFromAddressListEnabled,
                Constants.ContactAdAttributeNames.Surname,
                Constants.ContactAdAttributeNames.StreetAddress,
                Constants.ContactAdAttributeNames.City,
                Constants.ContactAdAttributeNames.State,
                Constants.ContactAdAttributeNames.PostalCode,
                Constants.ContactAdAttributeNames.Title,
                Constants.ContactAdAttributeNames.Company,
                Constants.ContactAdAttributeNames.Department,
                Constants.ContactAdAttributeNames.PhysicalDeliveryOfficeName,
                Constants.ContactAdAttributeNames.Phone,
                Constants.ContactAdAttributeNames.Fax,
                Constants.ContactAdAttributeNames.HomePhone,
                Constants.ContactAdAttributeNames.Mobile,
                Constants.ContactAdAttributeNames.Pager,
            };
            // Delegates the directory search to the base overload, tagging the results as
            // contacts.
            return this.GetActiveDirectoryObjects(properties, SyncObjectType.Contact);
        }

        /// <summary>
        /// Get Office 365 Objects
        /// </summary>
        protected override List<SyncObject> GetOffice365Objects()
        {
            // Asks for an unlimited result size so the contact listing is not cut off at the
            // command's default count.
            Dictionary<string, object> Office365CommandParameters = new Dictionary<string, object>
            {
                { Constants.GetContactParameters.ResultSize, Constants.Unlimited }
            };
            return this.GetOffice365Objects(Constants.Office365Commands.GetContact, Office365CommandParameters, SyncObjectType.Contact);
        }

        /// <summary>
        /// Create a new Object
        /// </summary>
        /// <param name="adObject"> The active directory object</param>
        protected override void CreateOffice365Object(SearchResult adObject)
        {
            // Fails early on a null search result, before any map or remote call is built.
            Errors.AssertNotNull(adObject);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Rebuilds the create map before iterating; the field is only meaningful after this
            // call.
            this.populateO365MailContactCreateParamsMap();
            foreach (KeyValuePair<string, string> pair in this.O365MailContactCreateParamsDictionary)
            {
                // The alias gets special handling: mailNickname is used when present, otherwise an
                // alias is derived from the mail attribute, and an empty string is sent only when
                // both are absent.
                if (pair.Key.Equals(Constants.ContactParameters.Alias))
                {
                    if (adObject.Properties.Contains(pair.Value))
                    {
                        parameters.Add(pair.Key, adObject.Properties.Contains(pair.Value) ? adObject.Properties[pair.Value][0].ToString() : string.Empty);
                    }
                    else
                    {
                        // Example: a contact with no MailNickname attribute but a mail value
                        // passes that address through ParseAliasFromEmailAddress and sends
                        // whatever it returns as Alias.
                        parameters.Add(pair.Key, adObject.Properties.Contains(Constants.ContactAdAttributeNames.EmailAddress) ? this.ParseAliasFromEmailAddress(adObject.Properties[Constants.ContactAdAttributeNames.EmailAddress][0].ToString()) : string.Empty);
                    }
                }
                else
                {
                    // Only the first value of a multi-valued attribute is used; a missing
                    // attribute becomes an empty string, so a contact without givenName is created
                    // with FirstName set to "".
                    parameters.Add(pair.Key, adObject.Properties.Contains(pair.Value) ? adObject.Properties[pair.Value][0].ToString() : string.Empty);
                }
            }
            // Sends the new-mail-contact command with the collected parameters under the stored
            // Office 365 credentials.
            this.ExecuteOffice365RemotePowerShell(this.Office365Credentials, Constants.Office365Commands.NewMailContact, parameters);
        }

        /// <summary>
        /// Update an Object
        /// </summary>
        /// <param name="id"> The id of the object to be updated.</param>
        /// <param name="adObject"> The active directory object</param>
        protected override void UpdateOffice365Object(string id, SearchResult adObject)
        {
            Errors.AssertNotNullNorEmpty(id);
            Errors.AssertNotNull(adObject);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Rebuilds the mail-contact update map so the loop below iterates a fresh instance.
            this.populateO365MailContactUpdateParamsMap();
            parameters.Clear();
            // Identity is added before the loop; the map holds no Identity key, which matters
            // because Dictionary.Add throws on a duplicate key.
            parameters.Add(Constants.ContactParameters.Identity, id);
            foreach (KeyValuePair<string, string> pair in this.O365MailContactUpdateParamsDictionary)
            {
                if (pair.Key.Equals(Constants.ContactParameters.Alias))
                {
                    // Same alias rule as in CreateOffice365Object: nickname first, then the alias
                    // parsed from the mail address, then an empty string.
                    if (adObject.Properties.Contains(pair.Value))
                    {
                        parameters.Add(pair.Key, adObject.Properties.Contains(pair.Value) ? adObject.Properties[pair.Value][0].ToString() : string.Empty);
                    }
                    else
                    {
                        parameters.Add(pair.Key, adObject.Properties.Contains(Constants.ContactAdAttributeNames.EmailAddress) ? this.ParseAliasFromEmailAddress(adObject.Properties[Constants.ContactAdAttributeNames.EmailAddress][0].ToString()) : string.Empty);
                    }
                }
                else if (pair.Key.Equals(Constants.ContactParameters.HiddenFromAddressListsEnabled))
                {
                    // The AD value goes through bool.Parse, so only text reading True or False
                    // (any case) is accepted and anything else throws FormatException; a missing
                    // attribute sends false.
                    parameters.Add(pair.Key, adObject.Properties.Contains(pair.Value) ? bool.Parse(adObject.Properties[pair.Value][0].ToString()) : false);
                }
                else
                {
                    parameters.Add(pair.Key, adObject.Properties.Contains(pair.Value) ? adObject.Properties[pair.Value][0].ToString() : string.Empty);
                }
            }
            // First remote call updates only the mail-contact fields: external address,
            // address-list visibility and alias.
            this.ExecuteOffice365RemotePowerShell(this.Office365Credentials, Constants.Office365Commands.SetMailContact, parameters);

            // The second pass reuses the same dictionary: it is cleared and Identity is added
            // again, so no mail-contact parameter is carried into the contact command.
            this.populateO365ContactUpdateParamsMap();
            parameters.Clear();
            parameters.Add(Constants.ContactParameters.Identity, id);
            foreach (KeyValuePair<string, string> pair in this.O365ContactUpdateParamsDictionary)
            {
                // Every general contact field is sent as a string, and an attribute absent in AD
                // is sent as an empty string rather than omitted.
                parameters.Add(pair.Key, adObject.Properties.Contains(pair.Value) ? adObject.Properties[pair.Value][0].ToString() : string.Empty);
            }
            // DisplayName is always a key here because the contact map contains it, so this lookup
            // does not throw; its value may be an empty string.
            this.WriteDebug(string.Format("Attempting PS execution to UPDATE o365 contact {0} with command {1}", parameters[Constants.ContactParameters.DisplayName].ToString(), Constants.Office365Commands.SetContact));
            this.ExecuteOffice365RemotePowerShell(this.Office365Credentials, Constants.Office365Commands.SetContact, parameters);
        }

        /// <summary>
        /// Delete an Object
        /// </summary>
        /// <param name="id"> The id of the object to be deleted.</param>
        protected override void DeleteOffice365Object(string id)
        {
            Errors.AssertNotNullNorEmpty(id);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(Constants.ContactParameters.Identity, id);
            // Confirm is passed as false so the removal command does not stop for a confirmation
            // prompt.
            parameters.Add(Constants.ContactParameters.Confirm, false);
            this.ExecuteOffice365RemotePowerShell(this.Office365Credentials, Constants.Office365Commands.RemoveMailContact, parameters);
        }

        /// <summary>
        /// Builds a fresh dictionary on each call, replacing any previous instance; Name and
        /// DisplayName are both filled from the AD displayName.
        /// </summary>
        private void populateO365MailContactCreateParamsMap()
        {
            this.O365MailContactCreateParamsDictionary = new Dictionary<string, string>
            {
                { Constants.ContactParameters.DisplayName, Constants.ContactAdAttributeNames.DisplayName },
                { Constants.ContactParameters.ExternalEmailAddress, Constants.ContactAdAttributeNames.EmailAddress },
                { Constants.ContactParameters.FirstName, Constants.ContactAdAttributeNames.GivenName },
                { Constants.ContactParameters.Initials, Constants.ContactAdAttributeNames.Initials },
                { Constants.ContactParameters.LastName, Constants.ContactAdAttributeNames.Surname },
                { Constants.ContactParameters.Name, Constants.ContactAdAttributeNames.DisplayName },
                { Constants.ContactParameters.Alias, Constants.ContactAdAttributeNames.MailNickname },
            };
        }

        /// <summary>
        /// Only three parameters go to the mail-contact update; all other fields are left to the
        /// general contact update.
        /// </summary>
        private void populateO365MailContactUpdateParamsMap()
        {
            this.O365MailContactUpdateParamsDictionary = new Dictionary<string, string>
            {
                { Constants.ContactParameters.ExternalEmailAddress, Constants.ContactAdAttributeNames.EmailAddress },
                { Constants.ContactParameters.HiddenFromAddressListsEnabled, Constants.ContactAdAttributeNames.HiddenFromAddressListEnabled },
                { Constants.ContactParameters.Alias, Constants.ContactAdAttributeNames.MailNickname },
            };
        }

        /// <summary>
        /// WindowsEmailAddress is taken from the same mail attribute that feeds
        /// ExternalEmailAddress in the mail-contact update.
        /// </summary>
        private void populateO365ContactUpdateParamsMap()
        {
            O365ContactUpdateParamsDictionary = new Dictionary<string, string>
            {
                { Constants.ContactParameters.DisplayName, Constants.ContactAdAttributeNames.DisplayName },
                { Constants.ContactParameters.FirstName, Constants.ContactAdAttributeNames.GivenName },
                { Constants.ContactParameters.Initials, Constants.ContactAdAttributeNames.Initials },
                { Constants.ContactParameters.LastName, Constants.ContactAdAttributeNames.Surname },
                { Constants.ContactParameters.Name, Constants.ContactAdAttributeNames.DisplayName },
                { Constants.ContactParameters.WindowsEmailAddress, Constants.ContactAdAttributeNames.EmailAddress },
                { Constants.ContactParameters.StreetAddress, Constants.ContactAdAttributeNames.StreetAddress },
                { Constants.ContactParameters.City, Constants.ContactAdAttributeNames.City },
                { Constants.ContactParameters.StateOrProvince, Constants.ContactAdAttributeNames.State },
                { Constants.ContactParameters.PostalCode, Constants.ContactAdAttributeNames.PostalCode },
                { Constants.ContactParameters.Title, Constants.ContactAdAttributeNames.Title },
                { Constants.ContactParameters.Company, Constants.ContactAdAttributeNames.Company },
                { Constants.ContactParameters.Department, Constants.ContactAdAttributeNames.Department },
                { Constants.ContactParameters.Office, Constants.ContactAdAttributeNames.PhysicalDeliveryOfficeName },
                { Constants.ContactParameters.Phone, Constants.ContactAdAttributeNames.Phone },
                { Constants.ContactParameters.Fax, Constants.ContactAdAttributeNames.Fax },
                { Constants.ContactParameters.HomePhone, Constants.ContactAdAttributeNames.HomePhone },
                { Constants.ContactParameters.MobilePhone, Constants.ContactAdAttributeNames.Mobile },
                { Constants.ContactParameters.Pager, Constants.ContactAdAttributeNames.Pager }
            };
        }
    }
}
