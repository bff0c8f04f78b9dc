/*
 * Updates one or more organizations in a single call to the management service. Each incoming
 * OrganizationDTO is overlaid with the parameters the caller explicitly bound and converted to a
 * service Organization. The whole batch is then sent as one update request with the inherited
 * Ticket. The entities the service returns are wrapped back into DTOs and written to the pipeline
 * one by one. Because the same bound values go onto every DTO in the array, one invocation applies
 * one set of changes uniformly to all organizations passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using System.Security.Cryptography;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "BT_Organization")]
    [Description("Represents an organization.")]
    public class SetBTOrganization : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// organization is mandatory in both parameter sets and can be piped in; all other
        /// parameters are optional overrides whose type defaults are ignored unless explicitly
        /// bound.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public OrganizationDTO[] organization;
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public string Name;
        [Parameter(Mandatory = false, HelpMessage = "Organization type.", DontShow = false)]
        public OrganizationType Type;
        [Parameter(Mandatory = false, HelpMessage = "Location.", DontShow = false)]
        public string Location;
        [Parameter(Mandatory = false, HelpMessage = "Purge period in days.", DontShow = false)]
        public int PurgePeriod;
        [Parameter(Mandatory = false, HelpMessage = "Date of last purge.", DontShow = false)]
        public DateTime PurgeDate;
        [Parameter(Mandatory = false, HelpMessage = "Organization settings.", DontShow = false)]
        public OrganizationSettings OrganizationSettings;
        [Parameter(Mandatory = false, HelpMessage = "Zone condition.", DontShow = false)]
        public Condition ZoneCondition;
        [Parameter(Mandatory = false, HelpMessage = "Indicates whether the organization has been provisioned.", DontShow = false)]
        public bool IsProvisioned;
        [Parameter(Mandatory = false, HelpMessage = "Short name, which is the domain name of the first user of the company, without the extension (e.g. \"welsadex\").", DontShow = false)]
        public string ShortName;
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion

        protected override void InternalProcess()
        {
            // this.organization is replaced by the result of LinqUtils.CloneObject before the
            // loop, so the property assignments below land on whatever objects that call returns.
            this.organization = LinqUtils.CloneObject(this.organization);
            List<Organization> internalEntities = new List<Organization>();
            foreach (OrganizationDTO currentOrganization in this.organization)
            {
                // Only explicitly bound parameters overwrite a field: an omitted -PurgePeriod
                // leaves each organization's incoming value, while -PurgePeriod 0 sets it to 0 on
                // every one. Each bound value, Id included, is written to every DTO in the array.
                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Id)))
                {
                    currentOrganization.Id = this.Id;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(IsDeleted)))
                {
                    currentOrganization.IsDeleted = this.IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Created)))
                {
                    currentOrganization.Created = this.Created;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Updated)))
                {
                    currentOrganization.Updated = this.Updated;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Version)))
                {
                    currentOrganization.Version = this.Version;
                }

                // Example: piping three organizations with -Name "X" produces three entities all
                // named X, while each keeps the other field values it arrived with.
                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Name)))
                {
                    currentOrganization.Name = this.Name;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Type)))
                {
                    currentOrganization.Type = this.Type;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Location)))
                {
                    currentOrganization.Location = this.Location;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(PurgePeriod)))
                {
                    currentOrganization.PurgePeriod = this.PurgePeriod;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(PurgeDate)))
                {
                    currentOrganization.PurgeDate = this.PurgeDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(OrganizationSettings)))
                {
                    currentOrganization.OrganizationSettings = this.OrganizationSettings;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(ZoneCondition)))
                {
                    currentOrganization.ZoneCondition = this.ZoneCondition;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(IsProvisioned)))
                {
                    currentOrganization.IsProvisioned = this.IsProvisioned;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(ShortName)))
                {
                    currentOrganization.ShortName = this.ShortName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(AccessLevel)))
                {
                    currentOrganization.AccessLevel = this.AccessLevel;
                }

                // The direct cast throws InvalidCastException if CreateInternalObject does not
                // return an Organization, which stops the cmdlet before any request is sent.
                internalEntities.Add((Organization)currentOrganization.CreateInternalObject());
            }

            // All converted organizations travel in one request, so the service receives the batch
            // in a single ExecuteRequest call rather than one call per entity.
            UpdateRequest request =
                new UpdateRequest()
                {
                    Ticket = this.Ticket,
                    Entities = internalEntities.ToArray(),
                };

            UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);
            List<OrganizationDTO> returnedEntities = new List<OrganizationDTO>();
            // Each returned entity is cast to Organization, so an entity of another type throws
            // here; an empty Entities array simply results in no output.
            foreach (Entity entity in response.Entities)
            {
                returnedEntities.Add(new OrganizationDTO((Organization)entity));
            }

            // Passing true enumerates the array, so each DTO reaches the pipeline as a separate
            // object rather than as one array.
            this.WriteObject(returnedEntities.ToArray(), true);
        }
    }
}
