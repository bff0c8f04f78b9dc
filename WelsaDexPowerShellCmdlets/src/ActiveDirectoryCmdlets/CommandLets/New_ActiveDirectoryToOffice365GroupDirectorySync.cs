/*
 * Syncs Active Directory groups to Office 365 distribution groups by overriding the hooks of
 * BaseActiveDirectoryToOffice365DirectorySync, and can keep each group's membership aligned.
 * Create and update build parameter dictionaries from per-call maps of Office 365 parameter names
 * to AD attribute names, then send them as remote PowerShell commands. Aliases first have every
 * match of ValidDistributionGroupO365AliasRegex removed. When UpdateMembership is true, an update
 * also reads the AD member DNs and the Office 365 member list and turns both into SyncObject
 * lists. It then applies SyncObjectExcept in each direction, adding missing members first and
 * removing surplus ones after. An AD member DN that cannot be resolved throws, while Office 365
 * lookups that return nothing are skipped.
 */
using WelsaDex;
using WelsaDex.Powershell.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.DirectoryServices;

namespace ActiveDirectoryCmdlets.CommandLets
{
    /// <summary>
    /// .DESCRIPTION
    /// This cmdlet Sync groups from active directory to Office 365.
    ///
    /// Design:
    /// This cmdlet extends BaseActiveDirectoryToOffice365DirectorySync and must implement the methods defined in this class.
    /// -Sync operation is computed in several step:
    /// .1 For each AD object ensures that a corresponding item (type DistributionGroup) exists in Office 365. If none exists, new item is created.
    /// .2 For each Office 365 object ensures that a corresponding item exists in Active Directory. If none exists, the item is removed from Office 365.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "ActiveDirectoryToOffice365GroupDirectorySync")]
    [Description("Represents a process to sync directory from active directory to office 365.")]
    public class New_ActiveDirectoryToOffice365GroupDirectorySync : BaseActiveDirectoryToOffice365DirectorySync
    {
        /// <summary>
        /// Defaults to true; setting it to false limits updates to the group's own properties and
        /// leaves membership untouched.
        /// </summary>
        [Parameter(Mandatory = false)]
        public bool UpdateMembership = true;

        /// <summary>
        /// Maps Office 365 group parameter names to AD attribute names for creation; rebuilt on
        /// every create.
        /// </summary>
        private Dictionary<string, string> O365GroupCreateParamsDictionary;
        /// <summary>
        /// Same kind of map for updates, with the extra boolean flags and address fields; rebuilt
        /// on every update.
        /// </summary>
        private Dictionary<string, string> O365GroupUpdateParamsDictionary;

        protected override void Initialize()
        {
            // Only a caller-supplied filter overrides the default; a null or empty filter falls
            // back to it.
            if (string.IsNullOrEmpty(this.SearchFilter))
            {
                // Matches group objects that have both a display name and a mail attribute, so
                // groups without a mail value are never fetched.
                this.SearchFilter = "(&(objectClass=group)(displayName=*)(mail=*))";
            }

            // The default is assigned before base.Initialize is called, so the base class already
            // sees it while initializing.
            base.Initialize();
        }

        /// <summary>
        /// Get Active Directory Objects
        /// </summary>
        protected override List<SyncObject> GetActiveDirectoryObjects()
        {
            // Attributes loaded for each group; they cover both parameter maps. Member DNs are not
            // requested here and are read separately from the group's directory entry.
            var properties = new string[] {
                Constants.GroupAdAttributeNames.DisplayName,
                Constants.GroupAdAttributeNames.EmailAddress,
                Constants.GroupAdAttributeNames.NickName,
                Constants.GroupAdAttributeNames.HiddenFromAddressList,
                Constants.GroupAdAttributeNames.RequireSenderAuthenticationEnabled,
            };
            // Delegates the search to the base overload, tagging the results as distribution
            // groups.
            return this.GetActiveDirectoryObjects(properties, SyncObjectType.DistributionGroup);
        }

        /// <summary>
        /// Get Office 365 Objects
        /// </summary>
        protected override List<SyncObject> GetOffice365Objects()
        {
            // Unlimited result size keeps the group listing from being cut off at the command's
            // default count.
            Dictionary<string, object> Office365CommandParameters = new Dictionary<string, object>
            {
                {Constants.GetDistributionGroupParameters.ResultSize, Constants.Unlimited}
            };
            return this.GetOffice365Objects(Constants.Office365Commands.GetDistributionGroup, Office365CommandParameters, SyncObjectType.DistributionGroup);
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
            this.populateO365GroupCreateParamsMap();
            foreach (KeyValuePair<string, string> pair in this.O365GroupCreateParamsDictionary)
            {
                // The alias comes from the nickname attribute when present, otherwise from the
                // alias parsed out of the mail address; either way every regex match is removed
                // before sending, and an empty string is sent when both attributes are absent.
                if (pair.Key.Equals(Constants.GroupParameters.Alias))
                {
                    if (adObject.Properties.Contains(pair.Value))
                    {
                        parameters.Add(pair.Key, adObject.Properties.Contains(pair.Value) ? RegularExpressions.ValidDistributionGroupO365AliasRegex.Replace(adObject.Properties[pair.Value][0].ToString(), string.Empty) : string.Empty);
                    }
                    else
                    {
                        parameters.Add(pair.Key, adObject.Properties.Contains(Constants.GroupAdAttributeNames.EmailAddress) ? RegularExpressions.ValidDistributionGroupO365AliasRegex.Replace(this.ParseAliasFromEmailAddress(adObject.Properties[Constants.GroupAdAttributeNames.EmailAddress][0].ToString()), string.Empty) : string.Empty);
                    }
                }
                else
                {
                    // Other fields take the first attribute value, or an empty string when the
                    // attribute is absent.
                    parameters.Add(pair.Key, adObject.Properties.Contains(pair.Value) ? adObject.Properties[pair.Value][0].ToString() : string.Empty);
                }
            }
            // Sends the new-distribution-group command under the stored Office 365 credentials.
            this.ExecuteOffice365RemotePowerShell(this.Office365Credentials, Constants.Office365Commands.NewDistributionGroup, parameters);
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
            parameters.Clear();
            this.populateO365GroupUpdateParamsMap();
            // Identity is added before the loop; the update map holds no Identity key, so
            // Dictionary.Add does not meet a duplicate.
            parameters.Add(Constants.GetContactParameters.Identity, id);
            foreach (KeyValuePair<string, string> pair in this.O365GroupUpdateParamsDictionary)
            {
                // Same alias rule as in CreateOffice365Object, including the regex cleanup.
                if (pair.Key.Equals(Constants.GroupParameters.Alias))
                {
                    if (adObject.Properties.Contains(pair.Value))
                    {
                        parameters.Add(pair.Key, adObject.Properties.Contains(pair.Value) ? RegularExpressions.ValidDistributionGroupO365AliasRegex.Replace(adObject.Properties[pair.Value][0].ToString(), string.Empty) : string.Empty);
                    }
                    else
                    {
                        parameters.Add(pair.Key, adObject.Properties.Contains(Constants.GroupAdAttributeNames.EmailAddress) ? RegularExpressions.ValidDistributionGroupO365AliasRegex.Replace(this.ParseAliasFromEmailAddress(adObject.Properties[Constants.GroupAdAttributeNames.EmailAddress][0].ToString()), string.Empty) : string.Empty);
                    }
                }
                else if (pair.Key.Equals(Constants.GroupParameters.HiddenFromAddressListsEnabled) || pair.Key.Equals(Constants.GroupParameters.RequireSenderAuthenticationEnabled))
                {
                    // Both boolean flags are guarded by HasData as well as Contains, so a present
                    // attribute for which HasData is false also falls back to false instead of
                    // being parsed.
                    if (adObject.Properties.Contains(pair.Value) && adObject.Properties[pair.Value].HasData())
                    {
                        // A non-empty value must read True or False (any case), or bool.Parse
                        // throws FormatException.
                        parameters.Add(pair.Key, bool.Parse(adObject.Properties[pair.Value][0].ToString()));
                    }
                    else
                    {
                        parameters.Add(pair.Key, false);
                    }
                }
                else
                {
                    parameters.Add(pair.Key, adObject.Properties.Contains(pair.Value) ? adObject.Properties[pair.Value][0].ToString() : string.Empty);
                }
            }
            // Group properties are updated first; membership changes follow only after this call
            // returns.
            this.ExecuteOffice365RemotePowerShell(this.Office365Credentials, Constants.Office365Commands.SetDistributionGroup, parameters);

            // process membership
            if (this.UpdateMembership)
            {
                // Both member lists are fetched once up front; the adds and removes below do not
                // refresh them.
                List<SyncObject> adMemberObjects = this.GetActiveDirectoryDistributionListMembers(adObject.Path);
                List<SyncObject> Office365MemberObjects = this.GetOffice365DistributionListMembers(id);

                // to add = present in ad and absent in ps
                WriteVerbose("Adding group membership");
                // Members present in AD but absent from Office 365, as decided by
                // SyncObjectExcept.
                List<SyncObject> toAdd = this.SyncObjectExcept(adMemberObjects, Office365MemberObjects);
                WriteVerbose(String.Format("{0} adds found", toAdd.Count));
                foreach (var add in toAdd)
                {
                    // Each AD member must be resolved to an Office 365 object; if the lookup
                    // returns null, the member is skipped silently and never added.
                    PSObject item = this.GetOffice365Object(add);
                    if (item != null)
                    {
                        WriteVerbose(String.Format(CultureInfo.InvariantCulture, "   Add Member   = {0} | {1} | {2} | {3}", add.Name, add.UserPrincipalName, add.EmailAddress, add.Type));
                        parameters.Clear();
                        parameters.Add(Constants.GroupParameters.Identity, id);
                        // The new member is referenced by the Guid property of the resolved Office
                        // 365 object.
                        parameters.Add(Constants.GroupParameters.Member, item.Properties[Constants.GroupParameters.Guid].Value.ToString());
                        this.ExecuteOffice365RemotePowerShell(this.Office365Credentials, Constants.Office365Commands.AddDistributionGroupMember, parameters);
                    }
                }

                // to remove
                WriteVerbose("Removing group membership");
                // Arguments are reversed: members present in Office 365 but absent from AD.
                List<SyncObject> toRemove = this.SyncObjectExcept(Office365MemberObjects, adMemberObjects);
                WriteVerbose(String.Format(CultureInfo.InvariantCulture, "{0} removes found", toRemove.Count));
                foreach (var remove in toRemove)
                {
                    WriteVerbose(String.Format(CultureInfo.InvariantCulture, "   Remove Member   =  {0} | {1} | {2} | {3}", remove.Name, remove.UserPrincipalName, remove.EmailAddress, remove.Type));
                    parameters.Clear();
                    // The shared dictionary is cleared on each pass; Confirm false keeps the
                    // removal command from stopping for a prompt.
                    parameters.Add(Constants.GroupParameters.Confirm, false);
                    parameters.Add(Constants.GroupParameters.Identity, id);
                    // remove.Id holds the Guid set by GetOffice365DistributionListMembers, so
                    // members are identified by Guid in both the add and remove paths.
                    parameters.Add(Constants.GroupParameters.Member, remove.Id);
                    this.ExecuteOffice365RemotePowerShell(this.Office365Credentials, Constants.Office365Commands.RemoveDistributionGroupMember, parameters);
                }
            }
        }

        /// <summary>
        /// Delete an Office 365 DL
        /// </summary>
        /// <param name="id"> The id of the object to be deleted.</param>
        protected override void DeleteOffice365Object(string id)
        {
            Errors.AssertNotNullNorEmpty(id);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(Constants.GroupParameters.Identity, id);
            // Confirm false keeps the group deletion from stopping for a confirmation prompt.
            parameters.Add(Constants.UserParameters.Confirm, false);
            this.ExecuteOffice365RemotePowerShell(this.Office365Credentials, Constants.Office365Commands.RemoveDistributionGroup, parameters);
        }

        /// <summary>
        /// Creates SyncObjects from the members of an AD group.
        /// </summary>
        /// <param name="ldapPath">The LDAP path of the group.</param>
        /// <returns>The sync objects.</returns>
        private List<SyncObject> GetActiveDirectoryDistributionListMembers(string ldapPath)
        {
            Errors.AssertNotNullNorEmpty(ldapPath);
            WriteVerbose("Retrieving Active Directory distribution list membership");
            List<SyncObject> syncObjects = new List<SyncObject>();
            // A null entry, a missing member attribute or an empty one all produce an empty list.
            DirectoryEntry entry = this.GetDirectoryEntry(this.ActiveDirectoryCredentials, ldapPath);
            if (entry != null && entry.Properties.Contains("member") && entry.Properties["member"].Count > 0)
            {
                // Each value of the member attribute is a distinguished name, resolved below into
                // its own search result.
                foreach (string dn in entry.Properties["member"])
                {
                    WriteVerbose(String.Format(CultureInfo.InvariantCulture, "Member DN = {0}", dn));

                    string[] properties = { "displayname", Constants.GroupAdAttributeNames.EmailAddress, Constants.GroupAdAttributeNames.UserPrincipalName, Constants.GroupAdAttributeNames.ObjectClass };
                    string memberLDAPPath = "LDAP://" + this.ServerName + "/" + dn;
                    SearchResult searchResult = this.PathToSearchResult(this.ActiveDirectoryCredentials, memberLDAPPath, properties);
                    if (searchResult == null)
                    {
                        // An unresolvable DN is not skipped: the exception ends the whole
                        // membership pass for this group.
                        throw new NullReferenceException("Member DN could not be translated to object. AD replication delay?");
                    }

                    // objectClassResult is null when the search did not return the objectClass
                    // attribute.
                    ResultPropertyValueCollection objectClassResult = searchResult.Properties.Contains(Constants.GroupAdAttributeNames.ObjectClass) ? searchResult.Properties[Constants.GroupAdAttributeNames.ObjectClass] : null;
                    SyncObject syncObject;
                    // The contact check runs before the person check, so an entry whose class list
                    // holds both is typed as a contact; group is checked next, and anything
                    // matching none of the checks becomes a user.
                    if (objectClassResult.HasData() && objectClassResult.Contains(Constants.GroupAdAttributeNames.Contact))
                    {
                        syncObject = new SyncObject(SyncObjectType.Contact);
                    }
                    else if (objectClassResult.HasData() && objectClassResult.Contains(Constants.GroupAdAttributeNames.Person))
                    {
                        syncObject = new SyncObject(SyncObjectType.User);
                    }
                    else if (objectClassResult.HasData() && objectClassResult.Contains("group"))
                    {
                        syncObject = new SyncObject(SyncObjectType.DistributionGroup);
                    }
                    else
                    {
                        syncObject = new SyncObject(SyncObjectType.User);
                    }

                    // Id is the member's full LDAP path; the Office 365 side uses a Guid as Id
                    // instead.
                    syncObject.Id = searchResult.Path;
                    // Name, email address and UPN each take the first value, or an empty string
                    // when the attribute is absent.
                    syncObject.Name = searchResult.Properties.Contains(Constants.GroupAdAttributeNames.DisplayName) ? searchResult.Properties[Constants.GroupAdAttributeNames.DisplayName][0].ToString() : string.Empty;
                    syncObject.EmailAddress = searchResult.Properties.Contains(Constants.GroupAdAttributeNames.EmailAddress) ? searchResult.Properties[Constants.GroupAdAttributeNames.EmailAddress][0].ToString() : string.Empty;
                    syncObject.UserPrincipalName = searchResult.Properties.Contains(Constants.GroupAdAttributeNames.UserPrincipalName) ? searchResult.Properties[Constants.GroupAdAttributeNames.UserPrincipalName][0].ToString() : string.Empty;
                    // Link keeps the raw search result alongside the SyncObject.
                    syncObject.Link = searchResult;

                    syncObjects.Add(syncObject);
                }
            }
            return syncObjects;
        }

        /// <summary>
        /// Creates sync objects from the members of an office 365 distribution group.
        /// </summary>
        /// <param name="id">The id of the distribution group.</param>
        /// <returns>The sync objects.</returns>
        private List<SyncObject> GetOffice365DistributionListMembers(string id)
        {
            Errors.AssertNotNullNorEmpty(id);
            WriteVerbose(String.Format(CultureInfo.InvariantCulture, "Retrieving Office 365 distribution list membership for id {0}", id));
            List<SyncObject> syncObjects = new List<SyncObject>();

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(Constants.GetDistributionGroupMemberParameters.Identity, id);
            // Lists the group's members through the remote get-distribution-group-member command.
            Collection<PSObject> results = this.ExecuteOffice365RemotePowerShell(this.Office365Credentials, Constants.Office365Commands.GetDistributionGroupMember, parameters);
            // A null result from the remote call is treated as an empty membership.
            if (results == null)
            {
                return syncObjects;
            }

            foreach (PSObject result in results)
            {
                // Guid and RecipientType are read without a null check, so each member result is
                // expected to carry both properties.
                string guid = ((PSMemberInfo)result.Properties[Constants.DistributionGroupMemberPropertyNames.Guid]).Value.ToString();
                string recipientType = ((PSMemberInfo)result.Properties[Constants.DistributionGroupMemberPropertyNames.RecipientType]).Value.ToString();
                WriteVerbose(String.Format(CultureInfo.InvariantCulture, "Member ID = {0}, Type = {1}", guid, recipientType));
                PSObject item = null;
                // The recipient type is compared in lower case to pick the lookup command; any
                // type not listed leaves item null, and that member is dropped.
                switch (recipientType.ToLower())
                {
                    case "mailuser":
                        item = this.GetOffice365Object(Constants.Office365Commands.GetUser, guid);
                        break;
                    case "mailcontact":
                        item = this.GetOffice365Object(Constants.Office365Commands.GetContact, guid);
                        break;
                    case "mailuniversaldistributiongroup":
                        item = this.GetOffice365Object(Constants.Office365Commands.GetDistributionGroup, guid);
                        break;
                    // Mailbox users are looked up as users, so they are listed like mail users.
                    case "usermailbox":
                        item = this.GetOffice365Object(Constants.Office365Commands.GetUser, guid);
                        break;
                }

                if (item != null)
                {
                    SyncObject syncObject = null;
                    // The second switch sets the SyncObject type; usermailbox has no case of its
                    // own, so it lands in default and becomes User.
                    switch (recipientType.ToLower())
                    {
                        case "mailuser":
                            syncObject = new SyncObject(SyncObjectType.User);
                            break;
                        case "mailcontact":
                            syncObject = new SyncObject(SyncObjectType.Contact);
                            break;
                        case "mailuniversaldistributiongroup":
                            syncObject = new SyncObject(SyncObjectType.DistributionGroup);
                            break;
                        default:
                            syncObject = new SyncObject(SyncObjectType.User);
                            break;
                    }
                    // Id is the looked-up object's Guid, which the removal path later passes as
                    // the member.
                    syncObject.Id = item.GetPSObjectProperty(Constants.GroupParameters.Guid);
                    syncObject.Name = item.GetPSObjectProperty(Constants.GroupParameters.DisplayName);
                    syncObject.EmailAddress = item.GetPSObjectProperty(Constants.UserParameters.WindowsEmailAddress);
                    // Link keeps the resolved Office 365 object alongside the SyncObject.
                    syncObject.Link = item;
                    syncObjects.Add(syncObject);
                }
            }
            return syncObjects;
        }

        /// <summary>
        /// Populate the O365 group create parameters and their mapping from Ad Attributes.
        /// </summary>
        private void populateO365GroupCreateParamsMap()
        {
            // Name and DisplayName both come from displayName, and PrimarySmtpAddress comes from
            // mail.
            this.O365GroupCreateParamsDictionary = new Dictionary<string, string>
            {
                { Constants.GroupParameters.DisplayName, Constants.GroupAdAttributeNames.DisplayName },
                { Constants.GroupParameters.Name, Constants.GroupAdAttributeNames.DisplayName },
                { Constants.GroupParameters.PrimarySmtpAddress, Constants.GroupAdAttributeNames.EmailAddress },
                { Constants.GroupParameters.Alias, Constants.GroupAdAttributeNames.NickName },
            };
        }

        /// <summary>
        /// Populate the O365 group update parameters and their mapping from Ad Attributes.
        /// </summary>
        private void populateO365GroupUpdateParamsMap()
        {
            // Unlike the create map, this one also carries the two boolean flags and sends the
            // mail value as both PrimarySmtpAddress and WindowsEmailAddress.
            this.O365GroupUpdateParamsDictionary = new Dictionary<string, string>
            {
                { Constants.GroupParameters.DisplayName, Constants.GroupAdAttributeNames.DisplayName },
                { Constants.GroupParameters.HiddenFromAddressListsEnabled, Constants.GroupAdAttributeNames.HiddenFromAddressList },
                { Constants.GroupParameters.Name, Constants.GroupAdAttributeNames.DisplayName },
                { Constants.GroupParameters.PrimarySmtpAddress, Constants.GroupAdAttributeNames.EmailAddress },
                { Constants.GroupParameters.RequireSenderAuthenticationEnabled, Constants.GroupAdAttributeNames.RequireSenderAuthenticationEnabled },
                { Constants.GroupParameters.WindowsEmailAddress, Constants.GroupAdAttributeNames.EmailAddress },
                { Constants.GroupParameters.Alias, Constants.GroupAdAttributeNames.NickName},
            };
        }
    }
}
