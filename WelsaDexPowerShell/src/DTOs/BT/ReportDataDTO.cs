// DO NOT MODIFY THE CONTENTS OF THIS FILE DIRECTLY. THIS IS A GENERATED FILE.
// THIS FILE SHOULD ONLY BE MODIFIED BY MODIFYING CODE TEMPLATES USED BY CODE
// GENERATORS AND RE-RUNNING THE CODE GENERATION TOOL.

namespace WelsaDex.PowerShell.DTOs.BT
{
    using System;
    using WelsaDex.PowerShellCore;
    using ManagementProxy.ManagementService;

    #region ReportDataDTO

    /// <summary>
    /// The ReportDataDTO class represents a report data.
    /// </summary>
    public class ReportDataDTO : EntityDTO
    {

        #region Properties

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        /// <summary>
        /// Gets or sets the IsDeleted.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the Created.
        /// </summary>
        public System.DateTime Created { get; set; }

        /// <summary>
        /// Gets or sets the Updated.
        /// </summary>
        public System.DateTime Updated { get; set; }

        /// <summary>
        /// Gets or sets the Version.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Gets or sets the WorkgroupOrganizationId.
        /// </summary>
        public System.Guid WorkgroupOrganizationId { get; set; }

        /// <summary>
        /// Gets or sets the ReportInstanceId.
        /// </summary>
        public System.Guid ReportInstanceId { get; set; } = Guid.Empty;

        /// <summary>
        /// Gets or sets the CustomerId.
        /// </summary>
        public System.Guid CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the AggregatedOn.
        /// </summary>
        public System.DateTime AggregatedOn { get; set; }

        /// <summary>
        /// Gets or sets the Key1.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Key1 { get; set; }

        /// <summary>
        /// Gets or sets the Key2.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Key2 { get; set; }

        /// <summary>
        /// Gets or sets the Key3.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Key3 { get; set; }

        /// <summary>
        /// Gets or sets the Key4.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Key4 { get; set; }

        /// <summary>
        /// Gets or sets the Key5.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Key5 { get; set; }

        /// <summary>
        /// Gets or sets the Key6.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Key6 { get; set; }

        /// <summary>
        /// Gets or sets the Key7.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Key7 { get; set; }

        /// <summary>
        /// Gets or sets the Key8.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Key8 { get; set; }

        /// <summary>
        /// Gets or sets the Key9.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Key9 { get; set; }

        /// <summary>
        /// Gets or sets the Key10.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Key10 { get; set; }

        /// <summary>
        /// Gets or sets the Data1.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data1 { get; set; }

        /// <summary>
        /// Gets or sets the Data2.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data2 { get; set; }

        /// <summary>
        /// Gets or sets the Data3.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data3 { get; set; }

        /// <summary>
        /// Gets or sets the Data4.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data4 { get; set; }

        /// <summary>
        /// Gets or sets the Data5.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data5 { get; set; }

        /// <summary>
        /// Gets or sets the Data6.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data6 { get; set; }

        /// <summary>
        /// Gets or sets the Data7.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data7 { get; set; }

        /// <summary>
        /// Gets or sets the Data8.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data8 { get; set; }

        /// <summary>
        /// Gets or sets the Data9.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data9 { get; set; }

        /// <summary>
        /// Gets or sets the Data10.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data10 { get; set; }

        /// <summary>
        /// Gets or sets the Data11.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data11 { get; set; }

        /// <summary>
        /// Gets or sets the Data12.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data12 { get; set; }

        /// <summary>
        /// Gets or sets the Data13.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data13 { get; set; }

        /// <summary>
        /// Gets or sets the Data14.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data14 { get; set; }

        /// <summary>
        /// Gets or sets the Data15.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data15 { get; set; }

        /// <summary>
        /// Gets or sets the Data16.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data16 { get; set; }

        /// <summary>
        /// Gets or sets the Data17.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data17 { get; set; }

        /// <summary>
        /// Gets or sets the Data18.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data18 { get; set; }

        /// <summary>
        /// Gets or sets the Data19.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data19 { get; set; }

        /// <summary>
        /// Gets or sets the Data20.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data20 { get; set; }

        /// <summary>
        /// Gets or sets the Data21.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data21 { get; set; }

        /// <summary>
        /// Gets or sets the Data22.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data22 { get; set; }

        /// <summary>
        /// Gets or sets the Data23.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data23 { get; set; }

        /// <summary>
        /// Gets or sets the Data24.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data24 { get; set; }

        /// <summary>
        /// Gets or sets the Data25.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data25 { get; set; }

        /// <summary>
        /// Gets or sets the Data26.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data26 { get; set; }

        /// <summary>
        /// Gets or sets the Data27.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data27 { get; set; }

        /// <summary>
        /// Gets or sets the Data28.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data28 { get; set; }

        /// <summary>
        /// Gets or sets the Data29.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data29 { get; set; }

        /// <summary>
        /// Gets or sets the Data30.
        /// </summary>
        public ManagementProxy.ManagementService.SqlVariantBase Data30 { get; set; }

        /// <summary>
        /// Gets or sets the AccessLevel.
        /// </summary>
        public ManagementProxy.ManagementService.AccessLevel AccessLevel { get; set; }

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportDataDTO"/> class.
        /// </summary>
        public ReportDataDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportDataDTO"/> class.
        /// </summary>
        /// <param name="reportData">reportData</param>
        public ReportDataDTO(ReportData reportData)
        {
            // Construction from the service object starts with a null check, so a null reportData
            // fails here before any field is read. The fields are then copied one to one, and no
            // value is converted, trimmed or defaulted on the way in. The Guid.Empty initializers
            // on Id and ReportInstanceId therefore only apply to instances made with the
            // parameterless constructor; here every property is overwritten with whatever the
            // service sent.
            Errors.AssertNotNull(reportData);
            // Id is copied like any other field, so this DTO keeps the same identity as the
            // service row. Any later update sent back through CreateInternalObject targets that
            // same row.
            this.Id = reportData.Id;
            this.IsDeleted = reportData.IsDeleted;
            this.Created = reportData.Created;
            this.Updated = reportData.Updated;
            // Version is carried through unchanged so that a round trip returns the value the
            // service last issued. Setting it by hand between load and save means the service sees
            // a different version from the one it handed out.
            this.Version = reportData.Version;
            this.WorkgroupOrganizationId = reportData.WorkgroupOrganizationId;
            this.ReportInstanceId = reportData.ReportInstanceId;
            this.CustomerId = reportData.CustomerId;
            this.AggregatedOn = reportData.AggregatedOn;
            // The ten Key and thirty Data slots are SqlVariantBase references, and the same
            // reference is assigned rather than rebuilt. The DTO and the service object can
            // therefore end up pointing at one variant instance, and a change made through one is
            // seen through the other. Any slot can be null when the service leaves it unset.
            this.Key1 = reportData.Key1;
            this.Key2 = reportData.Key2;
            this.Key3 = reportData.Key3;
            this.Key4 = reportData.Key4;
            this.Key5 = reportData.Key5;
            this.Key6 = reportData.Key6;
            this.Key7 = reportData.Key7;
            this.Key8 = reportData.Key8;
            this.Key9 = reportData.Key9;
            this.Key10 = reportData.Key10;
            this.Data1 = reportData.Data1;
            this.Data2 = reportData.Data2;
            this.Data3 = reportData.Data3;
            this.Data4 = reportData.Data4;
            this.Data5 = reportData.Data5;
            this.Data6 = reportData.Data6;
            this.Data7 = reportData.Data7;
            this.Data8 = reportData.Data8;
            this.Data9 = reportData.Data9;
            this.Data10 = reportData.Data10;
            this.Data11 = reportData.Data11;
            this.Data12 = reportData.Data12;
            this.Data13 = reportData.Data13;
            this.Data14 = reportData.Data14;
            this.Data15 = reportData.Data15;
            this.Data16 = reportData.Data16;
            this.Data17 = reportData.Data17;
            this.Data18 = reportData.Data18;
            this.Data19 = reportData.Data19;
            this.Data20 = reportData.Data20;
            this.Data21 = reportData.Data21;
            this.Data22 = reportData.Data22;
            this.Data23 = reportData.Data23;
            this.Data24 = reportData.Data24;
            this.Data25 = reportData.Data25;
            this.Data26 = reportData.Data26;
            this.Data27 = reportData.Data27;
            this.Data28 = reportData.Data28;
            this.Data29 = reportData.Data29;
            this.Data30 = reportData.Data30;
            // AccessLevel is copied last among the fields, but AfterCreate below still runs after
            // every assignment, so a hook there sees a fully populated DTO.
            this.AccessLevel = reportData.AccessLevel;
            // The base-class hook runs only after all fields are set. Moving field copies below
            // this call would hide them from whatever AfterCreate does with the source object.
            AfterCreate(reportData);
        }
        #endregion

        /// <summary>
        /// This builds a new ReportData from the current property values, the reverse of the
        /// copying constructor, and field for field with it. A property added to one mapping and
        /// not the other is silently lost on the round trip.
        /// </summary>
        public override object CreateInternalObject()
        {
            // The object initializer assigns each property from this instance, passing
            // SqlVariantBase slots by reference again. Null slots stay null on the outgoing
            // object.
            ReportData reportData = new ReportData
            {
                Id = this.Id,
                IsDeleted = this.IsDeleted,
                Created = this.Created,
                Updated = this.Updated,
                Version = this.Version,
                WorkgroupOrganizationId = this.WorkgroupOrganizationId,
                ReportInstanceId = this.ReportInstanceId,
                CustomerId = this.CustomerId,
                AggregatedOn = this.AggregatedOn,
                Key1 = this.Key1,
                Key2 = this.Key2,
                Key3 = this.Key3,
                Key4 = this.Key4,
                Key5 = this.Key5,
                Key6 = this.Key6,
                Key7 = this.Key7,
                Key8 = this.Key8,
                Key9 = this.Key9,
                Key10 = this.Key10,
                Data1 = this.Data1,
                Data2 = this.Data2,
                Data3 = this.Data3,
                Data4 = this.Data4,
                Data5 = this.Data5,
                Data6 = this.Data6,
                Data7 = this.Data7,
                Data8 = this.Data8,
                Data9 = this.Data9,
                Data10 = this.Data10,
                Data11 = this.Data11,
                Data12 = this.Data12,
                Data13 = this.Data13,
                Data14 = this.Data14,
                Data15 = this.Data15,
                Data16 = this.Data16,
                Data17 = this.Data17,
                Data18 = this.Data18,
                Data19 = this.Data19,
                Data20 = this.Data20,
                Data21 = this.Data21,
                Data22 = this.Data22,
                Data23 = this.Data23,
                Data24 = this.Data24,
                Data25 = this.Data25,
                Data26 = this.Data26,
                Data27 = this.Data27,
                Data28 = this.Data28,
                Data29 = this.Data29,
                Data30 = this.Data30,
                AccessLevel = this.AccessLevel
            };

            // The new object is passed to the base-class hook and whatever that returns is handed
            // back. Callers get an object typed as object and must cast it, and must not assume it
            // is the exact reportData instance built above.
            return AfterCreateInternalObject(reportData);
        }
    }

    #endregion
}
