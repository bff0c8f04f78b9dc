/*
 * Synchronizes directory objects from Active Directory into Office 365 as the base of a PowerShell
 * cmdlet. ProcessRecord fills in defaults in Initialize, then loads both sides through virtual
 * fetchers whose base versions return empty lists. It uses set operations driven by
 * SyncObjectComparer to plan creates (AD only), updates (matched pairs) and deletes (Office 365
 * only). Each planned action is printed, can be skipped by the exclusion regex, and runs only when
 * SimulationOnly is false. Single-object lookups search per-command caches, filled once with a
 * full query, before falling back to a remote call by identity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.DirectoryServices;
using System.Linq;
using System.Management.Automation;
using System.Text.RegularExpressions;
using static WelsaDex.Errors;
using WelsaDex.Powershell.Core;
using WelsaDex.Powershell.Helper;
using static WelsaDex.Utils;

namespace ActiveDirectoryCmdlets.CommandLets
{
    public abstract partial class BaseActiveDirectoryToOffice365DirectorySync : BaseDirectorySyncCmdLet
    {
        #region Parameters

        /// <summary>
        /// When empty, Initialize replaces this with the dnsHostName read from RootDSE. Together
        /// with RootSearchContainer it forms RootSearchPath.
        /// </summary>
        [Parameter(Mandatory = false)]
        public string ServerName = string.Empty;

        [Parameter(Mandatory = false)]
        public string RootSearchContainer = string.Empty;

        /// <summary>
        /// Passed unchanged as the filter argument of SearchActiveDirectory. An empty value is
        /// passed as it is.
        /// </summary>
        [Parameter(Mandatory = false)]
        public string SearchFilter = string.Empty;

        /// <summary>
        /// A regular expression tested against each candidate's Id, email and UPN. A match on any
        /// of the three skips that object in every phase, and an empty value turns the check off.
        /// </summary>
        [Parameter(Mandatory = false)]
        public string ExclusionFilter = string.Empty;

        /// <summary>
        /// Defaults to true, so nothing is sent to Office 365 unless the caller passes false
        /// explicitly. The planned actions are still printed.
        /// </summary>
        [Parameter(Mandatory = false)]
        public bool SimulationOnly = true;

        /// <summary>
        /// Creates and updates run by default. Deletes run only when EnableDeletes is set, because
        /// that field defaults to false.
        /// </summary>
        [Parameter(Mandatory = false)]
        public bool EnableCreates = true;

        [Parameter(Mandatory = false)]
        public bool EnableUpdates = true;

        [Parameter(Mandatory = true)]
        public PSCredential Office365Credentials;

        /// <summary>
        /// May be null. It is passed as it is to the RootDSE binding and to the AD search, and
        /// Initialize only logs its absence.
        /// </summary>
        [Parameter(Mandatory = false)]
        public PSCredential ActiveDirectoryCredentials;

        [Parameter(Mandatory = false)]
        public bool EnableDeletes;

        #endregion

        #region Cmdlet BaseProcessor Methods/Properties

        private string RootSearchPath { get { return "LDAP://" + ServerName + "/" + RootSearchContainer; } }

        protected override void ProcessRecord()
        {
            // Checked before any remote work, so a negative retry time fails the record up front.
            Assert(0 <= RetryTime, "The retry time should not be negative.");

            WriteDebug("Active Directory to Office 365 synchronization began at " + DateTime.Now.ToString());
            GetTicket();

            if (SimulationOnly)
            {
                // Written straight to the console instead of through the PowerShell streams, so
                // the banner appears even without -Verbose.
                System.Console.ForegroundColor = ConsoleColor.Yellow;
                System.Console.WriteLine("!!! THIS IS A SIMULATION ONLY. NO SYNCHRONIZATION WILL OCCUR. !!!");
                System.Console.ResetColor();
            }

            // Must run before GetActiveDirectoryObjects, because RootSearchPath depends on the
            // server and container that Initialize resolves.
            Initialize();

            var activeDirectoryObjectCollection = GetActiveDirectoryObjects();
            WriteVerbose("Number of AD Objects Found = " + activeDirectoryObjectCollection.Count);
            WriteVerbose(string.Empty);

            var office365ObjectCollection = GetOffice365Objects();
            WriteVerbose("Number of Office 365 Objects Found = " + office365ObjectCollection.Count);
            WriteVerbose(string.Empty);

            if (EnableCreates)
            {
                WriteVerbose(string.Empty);
                WriteVerbose("Creating...");

                // Creates are AD objects with no counterpart in Office 365 under
                // SyncObjectComparer. Each one carries its AD SearchResult in Link, and that is
                // what CreateOffice365Object receives.
                var createList = SyncObjectExcept(activeDirectoryObjectCollection, office365ObjectCollection);
                WriteVerbose(Format("Number of AD objects not present in Office365: {0}", createList.Count));

                foreach (var syncObject in createList)
                {
                    if (string.IsNullOrEmpty(ExclusionFilter) || (!Regex.IsMatch(syncObject.Id, ExclusionFilter) && !Regex.IsMatch(syncObject.EmailAddress, ExclusionFilter) && !Regex.IsMatch(syncObject.UserPrincipalName, ExclusionFilter)))
                    {
                        System.Console.WriteLine();
                        System.Console.ForegroundColor = ConsoleColor.Yellow;
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("CREATE:        {0}", syncObject.Name), 1));
                        System.Console.ResetColor();
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("Source ID    = {0}", syncObject.Id), 1));
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("Source Email = {0}", syncObject.EmailAddress), 1));
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("Source UPN   = {0}", syncObject.UserPrincipalName), 1));

                        // In simulation only the console lines above appear and the remote command
                        // is skipped. The same guard is used in the update and delete loops.
                        if (!SimulationOnly)
                        {
                            WriteVerbose(String.Format("Executing command to CREATE O365 object for {0}", syncObject.Name));
                            CreateOffice365Object(syncObject.Link as SearchResult);
                        }
                    }
                }
            }

            if (EnableUpdates)
            {
                WriteVerbose(string.Empty);
                WriteVerbose("Updating...");

                // Update candidates are AD objects that match an Office 365 object.
                // SyncObjectIntersect stores the matched Office 365 Id (its Guid) in MatchId,
                // which becomes the update target, while Link supplies the AD source data.
                var updateList = SyncObjectIntersect(activeDirectoryObjectCollection, office365ObjectCollection);
                WriteVerbose(Format("Number of Objects to be updated: {0}", updateList.Count));

                foreach (var syncObject in updateList)
                {
                    if (string.IsNullOrEmpty(ExclusionFilter) || (!Regex.IsMatch(syncObject.Id, ExclusionFilter) && !Regex.IsMatch(syncObject.EmailAddress, ExclusionFilter) && !Regex.IsMatch(syncObject.UserPrincipalName, ExclusionFilter)))
                    {
                        System.Console.WriteLine();
                        System.Console.ForegroundColor = ConsoleColor.Yellow;
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("UPDATE:        {0}", syncObject.Name), 1));
                        System.Console.ResetColor();
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("Source ID    = {0}", syncObject.Id), 1));
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("Source Email = {0}", syncObject.EmailAddress), 1));
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("Source UPN   = {0}", syncObject.UserPrincipalName), 1));
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("Dest ID      = {0}", syncObject.MatchId), 1));

                        if (!SimulationOnly)
                        {
                            WriteVerbose(String.Format("Executing command to UPDATE O365 object for {0}", syncObject.Name));
                            UpdateOffice365Object(syncObject.MatchId, syncObject.Link as SearchResult);
                        }
                    }
                }
            }

            if (EnableDeletes)
            {
                WriteVerbose(string.Empty);
                WriteVerbose("Deleting...");

                // The operands are reversed here: Office 365 objects with no AD match are deleted.
                // Id is therefore the Office 365 Guid, and the printout labels every field as a
                // destination value.
                var deleteList = SyncObjectExcept(office365ObjectCollection, activeDirectoryObjectCollection);
                WriteVerbose(Format("Number of Objects to be deleted: {0}", deleteList.Count));

                foreach (var syncObject in deleteList)
                {
                    if (string.IsNullOrEmpty(ExclusionFilter) || (!Regex.IsMatch(syncObject.Id, ExclusionFilter) && !Regex.IsMatch(syncObject.EmailAddress, ExclusionFilter) && !Regex.IsMatch(syncObject.UserPrincipalName, ExclusionFilter)))
                    {
                        System.Console.WriteLine();
                        System.Console.ForegroundColor = ConsoleColor.Yellow;
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("DELETE:        {0}", syncObject.Name), 1));
                        System.Console.ResetColor();
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("Dest ID      = {0}", syncObject.Id), 1));
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("Dest Email   = {0}", syncObject.EmailAddress), 1));
                        System.Console.WriteLine(PSStringUtils.AddTabsBefore(String.Format("Dest UPN     = {0}", syncObject.UserPrincipalName), 1));

                        if (!SimulationOnly)
                        {
                            WriteVerbose(String.Format("Executing command to DELETE O365 object for {0}", syncObject.Name));
                            DeleteOffice365Object(syncObject.Id);
                        }
                    }
                }
            }

            // Reloaded after all phases, so the pipeline output reflects what was just created,
            // updated or deleted.
            office365ObjectCollection = GetOffice365Objects();
            // Passing true enumerates the array, so each object is written as a separate pipeline
            // item instead of as one array.
            WriteObject(office365ObjectCollection.ToArray(), true);
        }

        protected virtual void Initialize()
        {
            WriteVerbose("Initializing....");
            WriteVerbose(string.Empty);

            // Missing credentials are only logged. Execution continues and null is passed to every
            // directory call.
            if (null == ActiveDirectoryCredentials)
            {
                WriteDebug("Error: No active directory credentials specified");
            }

            if (string.IsNullOrEmpty(ServerName))
            {
                WriteDebug("Error: No active directory search name specified");

                // RootDSE is read with no server in the path, so the server is found through the
                // default binding. Its dnsHostName then becomes ServerName.
                var directoryEntry = GetDirectoryEntry(ActiveDirectoryCredentials, "LDAP://RootDSE");
                ServerName = directoryEntry.Properties["dnsHostName"][0] as string;
            }

            if (string.IsNullOrEmpty(RootSearchContainer))
            {
                WriteDebug("Error: No active directory search root specified");

                var directoryEntry = GetDirectoryEntry(ActiveDirectoryCredentials, "LDAP://RootDSE");
                // defaultNamingContext is the domain's root DN, for example "DC=corp,DC=local", so
                // by default the search covers the whole domain.
                RootSearchContainer = directoryEntry.Properties["defaultNamingContext"][0] as string;
            }

            WriteVerbose("ServerName = " + ServerName);
            WriteVerbose("RootSearchContainer = " + RootSearchContainer);
            WriteVerbose("SearchFilter = " + SearchFilter);
            WriteVerbose("ExclusionFilter = " + ExclusionFilter);
            WriteVerbose(string.Empty);
        }

        /// <summary>
        /// The base version returns an empty list, which leaves the create and update phases with
        /// nothing to do. The overload below does the actual search.
        /// </summary>
        protected virtual List<SyncObject> GetActiveDirectoryObjects()
        {
            return new List<SyncObject>();
        }

        /// <summary>
        /// Each SearchResult becomes a SyncObject whose Id is the LDAP path. Name, mail and UPN
        /// come from the first value of displayName, mail and userPrincipalName, or are empty when
        /// the attribute is missing. properties must contain data, which is asserted.
        /// </summary>
        protected List<SyncObject> GetActiveDirectoryObjects(String[] properties, SyncObjectType syncObjectType)
        {
            var syncObjectCollection = new List<SyncObject>();
            AssertHasData(properties);

            WriteVerbose(string.Format("Retrieving Active Directory objects for type {0}.{1}", syncObjectType.GetType().Name, syncObjectType));

            WriteVerbose(string.Format("Search at Path: {0}", RootSearchPath));
            var searchResultCollection = SearchActiveDirectory(ActiveDirectoryCredentials, RootSearchPath, SearchFilter, properties);
            // A null search result is treated as "no objects" rather than as an error.
            if (null == searchResultCollection)
                return syncObjectCollection;

            foreach (SearchResult adUser in searchResultCollection)
            {
                var syncObject = new SyncObject(syncObjectType);
                syncObject.Id = adUser.Path;
                syncObject.Name = adUser.Properties.Contains("displayName") ? adUser.Properties["displayName"][0].ToString() : string.Empty;
                syncObject.EmailAddress = adUser.Properties.Contains("mail") ? adUser.Properties["mail"][0].ToString() : string.Empty;
                syncObject.UserPrincipalName = adUser.Properties.Contains("userPrincipalName") ? adUser.Properties["userPrincipalName"][0].ToString() : string.Empty;
                // Link keeps the raw SearchResult. ProcessRecord casts it back with "as" when
                // creating and updating.
                syncObject.Link = adUser;

                syncObjectCollection.Add(syncObject);
            }

            return syncObjectCollection;
        }

        protected virtual List<SyncObject> GetOffice365Objects()
        {
            return new List<SyncObject>();
        }

        /// <summary>
        /// Runs one remote command and maps each result: Guid to Id, DisplayName to Name,
        /// WindowsEmailAddress to EmailAddress, and the PSObject itself to Link. UserPrincipalName
        /// is not assigned here. command and parameters must be non-empty, which is asserted.
        /// </summary>
        protected List<SyncObject> GetOffice365Objects(string command, Dictionary<String, object> parameters, SyncObjectType syncObjectType)
        {
            var syncObjectCollection = new List<SyncObject>();
            AssertNotNullNorEmpty(command);
            AssertHasData(parameters);

            WriteVerbose(Format("Retrieving Office 365 objects for type {0}.{1}", syncObjectType.GetType().Name.ToString(), syncObjectType));

            var o365PSObjectCollection = ExecuteOffice365RemotePowerShell(Office365Credentials, command, parameters);
            if (null == o365PSObjectCollection)
                return syncObjectCollection;

            foreach (var o365PSObject in o365PSObjectCollection)
            {
                var syncObject = new SyncObject(syncObjectType);
                syncObject.Id = o365PSObject.GetPSObjectProperty("Guid");
                syncObject.Name = o365PSObject.GetPSObjectProperty("DisplayName");
                syncObject.EmailAddress = o365PSObject.GetPSObjectProperty("WindowsEmailAddress");
                syncObject.Link = o365PSObject;

                syncObjectCollection.Add(syncObject);
            }

            return syncObjectCollection;
        }

        /// <summary>
        /// Looks up id in the command's cache first. If it is not there, the method makes a remote
        /// call with Identity set to id. For a command other than the three cached ones, the cache
        /// lookup yields null, so every call goes remote.
        /// </summary>
        protected PSObject GetOffice365Object(string command, string id)
        {
            AssertNotNullNorEmpty(id);
            WriteVerbose(string.Format("Retrieving Office 365 object with command {0} for id {1}", command, id));

            //first populate the cache if necessary
            PopulateO365ObjectCache(command);

            //try to get the object from the cache first
            var office365PSObject = getPSObjectFromCache(command, id);

            if (office365PSObject != null)
            {
                return office365PSObject;
            }

            //if not we get the object from O365
            var parameters = new Dictionary<String, object>();
            parameters.Add("Identity", id);
            var o365PSObjectCollection = ExecuteOffice365RemotePowerShell(Office365Credentials, command, parameters);

            // Only the first of several results is kept. A null or empty result gives null.
            if (null != o365PSObjectCollection && o365PSObjectCollection.Count > 0)
                return o365PSObjectCollection[0];
            return null;
        }

        /// <summary>
        /// Tries the email address first and, for users only, the UPN second; the first hit that is
        /// not null wins. An object with neither value returns null without any lookup by id. The
        /// cache call here does nothing once the cache holds items.
        /// </summary>
        private PSObject GetOffice365ObjectById(SyncObject syncObject, string command)
        {
            PSObject office365PSObject;
            AssertNotNullNorEmpty(command);

            //first populate the cache if necessary
            PopulateO365ObjectCache(command);

            if (!string.IsNullOrEmpty(syncObject.EmailAddress))
            {
                office365PSObject = GetOffice365Object(command, syncObject.EmailAddress);
                if (office365PSObject != null)
                {
                    return office365PSObject;
                }
            }

            // Contacts and distribution lists have no UPN fallback. They are found by email or not
            // at all.
            if (syncObject.Type.Equals(SyncObjectType.User) && !string.IsNullOrEmpty(syncObject.UserPrincipalName))
            {
                office365PSObject = GetOffice365Object(command, syncObject.UserPrincipalName);
                if (office365PSObject != null)
                {
                    return office365PSObject;
                }
            }

            return null;
        }

        /// <summary>
        /// Maps the object type to the lookup command: User to Get-User, Contact to Get-Contact,
        /// DistributionList to Get-DistributionGroup. Any other type gives null.
        /// </summary>
        protected PSObject GetOffice365Object(SyncObject syncObject)
        {
            PSObject office365PSObject;
            AssertNotNull(syncObject);
            WriteDebug("Retrieving Office 365 object");

            switch (syncObject.Type)
            {
                case SyncObjectType.User:
                    office365PSObject = GetOffice365ObjectById(syncObject, "Get-User");
                    break;
                case SyncObjectType.Contact:
                    office365PSObject = GetOffice365ObjectById(syncObject, "Get-Contact");
                    break;
                case SyncObjectType.DistributionList:
                    office365PSObject = GetOffice365ObjectById(syncObject, "Get-DistributionGroup");
                    break;

                default:
                    return null;
            }

            return office365PSObject;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Enumerable.Intersect yields elements of a that equal some element of b, without
        /// duplicates under the comparer. For each result, b is searched again for its partner, and
        /// that partner's Id is written into MatchId on the same instance from a. Example: an AD
        /// entry whose Id is its LDAP path, matching an Office 365 entry with Guid g, gets MatchId
        /// g.
        /// </summary>
        internal List<SyncObject> SyncObjectIntersect(List<SyncObject> a, List<SyncObject> b)
        {
            var intersectSyncObjectCollection = a.Intersect(b, new SyncObjectComparer()).ToList();
            foreach (SyncObject ao in intersectSyncObjectCollection)
            {
                var matchSyncObjectCollection = b.Intersect(new List<SyncObject>() { ao }, new SyncObjectComparer()).ToList();
                if (matchSyncObjectCollection.HasData())
                {
                    ao.MatchId = matchSyncObjectCollection.FirstOrDefault().Id;
                }
            }
            return intersectSyncObjectCollection;
        }

        /// <summary>
        /// Except yields the distinct elements of a that have no match in b. The follow-up search
        /// runs against a itself, so MatchId receives the Id of the first element of a that matches
        /// ao.
        /// </summary>
        internal List<SyncObject> SyncObjectExcept(List<SyncObject> a, List<SyncObject> b)
        {
            var uniqueSyncObjectCollection = a.Except(b, new SyncObjectComparer()).ToList();
            foreach (SyncObject ao in uniqueSyncObjectCollection)
            {
                var matchSyncObjectCollection = a.Intersect(new List<SyncObject>() { ao }, new SyncObjectComparer()).ToList();
                if (matchSyncObjectCollection.HasData())
                {
                    ao.MatchId = matchSyncObjectCollection.FirstOrDefault().Id;
                }
            }
            return uniqueSyncObjectCollection;
        }

        /// <summary>
        /// Caches scoped to the cmdlet instance, one per lookup command. PopulateO365ObjectCache
        /// fills them lazily and the getPSObjectFrom methods read them; each is null until first
        /// used.
        /// </summary>
        private Collection<PSObject> O365UserPSObjectCollectionCache;
        private Collection<PSObject> O365ContactPSObjectCollectionCache;
        private Collection<PSObject> O365DistributionListPSObjectCollectionCache;

        /// <summary>
        /// A cache is refilled only when it is null or empty. It is reset to an empty collection
        /// before the remote call, so an empty result leaves it empty and the next call queries
        /// again. ResultSize "Unlimited" asks for every object, and any other command name is
        /// ignored.
        /// </summary>
        protected void PopulateO365ObjectCache(string command)
        {
            switch (command)
            {
                case "Get-User":
                    if (O365UserPSObjectCollectionCache == null ||
                        !O365UserPSObjectCollectionCache.Any())
                    {
                        O365UserPSObjectCollectionCache = new Collection<PSObject>();
                        var parameters = new Dictionary<String, object>
                        {
                            {"ResultSize", "Unlimited"}
                        };
                        var o365PSObjectCollection = ExecuteOffice365RemotePowerShell(Office365Credentials, command, parameters);
                        if (o365PSObjectCollection.HasData())
                        {
                            PopulateO365UserCache(o365PSObjectCollection);
                        }
                    }
                    break;
                case "Get-Contact":
                    if (O365ContactPSObjectCollectionCache == null ||
                        !O365ContactPSObjectCollectionCache.Any())
                    {
                        O365ContactPSObjectCollectionCache = new Collection<PSObject>();
                        var parameters = new Dictionary<String, object>
                        {
                            {"ResultSize", "Unlimited"}
                        };
                        var o365PSObjectCollection = ExecuteOffice365RemotePowerShell(Office365Credentials, command, parameters);
                        if (o365PSObjectCollection.HasData())
                        {
                            PopulateO365ContactCache(o365PSObjectCollection);
                        }
                    }
                    break;
                case "Get-DistributionGroup":
                    if (O365DistributionListPSObjectCollectionCache == null ||
                        !O365DistributionListPSObjectCollectionCache.Any())
                    {
                        O365DistributionListPSObjectCollectionCache = new Collection<PSObject>();
                        var parameters = new Dictionary<String, object>
                        {
                            {"ResultSize", "Unlimited"}
                        };
                        var o365PSObjectCollection = ExecuteOffice365RemotePowerShell(Office365Credentials, command, parameters);
                        if (o365PSObjectCollection.HasData())
                        {
                            PopulateO365DistributionListCache(o365PSObjectCollection);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Appends to the user cache, so the cache must already be non-null.
        /// PopulateO365ObjectCache ensures this by resetting it just before the call.
        /// </summary>
        protected void PopulateO365UserCache(Collection<PSObject> o365PSObjectCollection)
        {
            foreach (PSObject PSObject in o365PSObjectCollection)
            {
                O365UserPSObjectCollectionCache.Add(PSObject);
            }
        }

        /// <summary>
        /// Same as the user version, but for the contact cache, which must likewise be non-null.
        /// </summary>
        protected void PopulateO365ContactCache(Collection<PSObject> o365PSObjectCollection)
        {
            foreach (PSObject PSObject in o365PSObjectCollection)
            {
                O365ContactPSObjectCollectionCache.Add(PSObject);
            }
        }

        /// <summary>
        /// Same again, for the distribution group cache.
        /// </summary>
        protected void PopulateO365DistributionListCache(Collection<PSObject> o365PSObjectCollection)
        {
            foreach (PSObject PSObject in o365PSObjectCollection)
            {
                O365DistributionListPSObjectCollectionCache.Add(PSObject);
            }
        }

        /// <summary>
        /// An unknown command yields null, so GetOffice365Object falls back to its remote call.
        /// </summary>
        protected PSObject getPSObjectFromCache(String command, String id)
        {
            switch (command)
            {
                case "Get-User":
                    return getPSObjectFromO365UserCache(id);
                case "Get-Contact":
                    return getPSObjectFromO365ContactCache(id);
                case "Get-DistributionGroup":
                    return getPSObjectFromO365DistributionListCache(id);
                default:
                    return null;
            }
        }
        /// <summary>
        /// The first pass compares id with Guid or WindowsEmailAddress, converted with
        /// SafeToStringNeutral and compared with Equals. Only if nothing matches does a second pass
        /// try DisplayName. When several objects match, the first in cache order wins.
        /// </summary>
        protected PSObject getPSObjectFromO365UserCache(String id)
        {
            var psObject = O365UserPSObjectCollectionCache.Where(psObj => 
                    (psObj.Properties.HasData() && psObj.Properties["Guid"].Value.IsNull() == false && psObj.Properties["Guid"].Value.SafeToStringNeutral().Equals(id))
                    || (psObj.Properties.HasData() && psObj.Properties["WindowsEmailAddress"].Value.IsNull() == false && psObj.Properties["WindowsEmailAddress"].Value.SafeToStringNeutral().Equals(id)))
                                                           .FirstOrDefault();
            if (psObject != null)
            {
                return psObject;
            }
            psObject = O365UserPSObjectCollectionCache.Where(psObj => 
                    psObj.Properties.HasData() && psObj.Properties["DisplayName"].Value.IsNull() == false && psObj.Properties["DisplayName"].Value.SafeToStringNeutral().Equals(id))
                                                           .FirstOrDefault();
            if (psObject != null)
            {
                return psObject;
            }
            return null;
        }

        /// <summary>
        /// Matches on Guid or WindowsEmailAddress only. Unlike users, contacts have no DisplayName
        /// fallback.
        /// </summary>
        protected PSObject getPSObjectFromO365ContactCache(String id)
        {
            var psObject = O365ContactPSObjectCollectionCache.Where(psObj => 
                    (psObj.Properties.HasData() && psObj.Properties["Guid"].Value.IsNull() == false && psObj.Properties["Guid"].Value.SafeToStringNeutral().Equals(id))
                    || (psObj.Properties.HasData() && psObj.Properties["WindowsEmailAddress"].Value.IsNull() == false && psObj.Properties["WindowsEmailAddress"].Value.SafeToStringNeutral().Equals(id)))
                                                           .FirstOrDefault();
            if (psObject != null)
            {
                return psObject;
            }
            return null;
        }
        /// <summary>
        /// Same rule as contacts: Guid or WindowsEmailAddress, first match in cache order,
        /// otherwise null.
        /// </summary>
        protected PSObject getPSObjectFromO365DistributionListCache(String id)
        {
            PSObject psObject = null;
            psObject = O365DistributionListPSObjectCollectionCache.Where(psObj => 
                    (psObj.Properties.HasData() && psObj.Properties["Guid"].Value.IsNull() == false && psObj.Properties["Guid"].Value.SafeToStringNeutral().Equals(id))
                    || (psObj.Properties.HasData() && psObj.Properties["WindowsEmailAddress"].Value.IsNull() == false && psObj.Properties["WindowsEmailAddress"].Value.SafeToStringNeutral().Equals(id)))
                                                           .FirstOrDefault();
            if (psObject != null)
            {
                return psObject;
            }
            
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Equality is delegated to SyncObject.IsMatch. A null on either side, even on both, counts as
    /// not equal.
    /// </summary>
    public class SyncObjectComparer : IEqualityComparer<SyncObject>
    {
        public bool Equals(SyncObject syncObject1, SyncObject syncObject2)
        {
            if (syncObject1 == null || syncObject2 == null)
                return false;

            return syncObject1.IsMatch(syncObject2);
        }

        /// <summary>
        /// Objects of different types get different hashes, so set operations never call IsMatch
        /// across types. Within one type every object shares a bucket, and IsMatch alone decides
        /// equality.
        /// </summary>
        public int GetHashCode(SyncObject syncObject)
        {
            return syncObject.Type.GetHashCode();
        }
    }
}
