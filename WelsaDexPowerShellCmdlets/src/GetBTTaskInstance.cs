/*
 * Implements a PowerShell Get cmdlet that turns whichever optional parameters the caller bound
 * into one filtered, sorted, paged retrieval of TaskInstance records. InternalProcess walks every
 * filter and sort parameter in a fixed order. For each bound filter it adds the filters built by
 * the inherited RetrieveFiltersForParameter, and for each bound sort switch it adds an Order. It
 * rejects the call if more than one sort switch was given. It then builds a single RetrieveRequest
 * with the page offset and size, the filters as one condition, any joins (their entity names
 * resolved through the alias dictionary) and the order. It hands that request to the inherited
 * RetrieveEntities with a converter that wraps each entity in a TaskInstanceDTO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using System.Linq;
using WelsaDex.PowerShell.DTOs.BT;
using ObteNix;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    #region WelsaDex.Powershell.Cmdlets.GetTaskInstanceCmdLet
    /// <summary>
    /// <para type="synopsis">Describes an actual task for execution.</para>
    /// <para type="description">Describes an actual task for execution.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_TaskInstance")]
    [Description("Describes an actual task for execution.")]
    public class GetBTTaskInstance : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">Page size value, indicates the max amount of entities retrieved in one request.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// <para type="description">Page offset value.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// <para type="description">Retrieve all results.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// <para type="description">Whether passwords are unmasked.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// <para type="description">ID.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// <para type="description">Is deleted.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Boolean_IsDeleted" })]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public String IsDeleted;

        /// <summary>
        /// <para type="description">Created.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_DateTime_Created" })]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public String[] Created;

        /// <summary>
        /// <para type="description">Sort by Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// <para type="description">Sort by Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// <para type="description">Updated.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_DateTime_Updated" })]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public String[] Updated;

        /// <summary>
        /// <para type="description">Sort by Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        /// <summary>
        /// <para type="description">Sort by Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// <para type="description">Version.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Int32_Version", "FilterBy_Int32_Version_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        /// <summary>
        /// <para type="description">Sort by Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// <para type="description">Sort by Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// <para type="description">Name of this specific task instance.
        /// Can be used to identify different instances of the same task metadata.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_String_Name", "FilterBy_String_Name_IN" })]
        [Parameter(Mandatory = false, HelpMessage = @"Name of this specific task instance.
            Can be used to identify different instances of the same task metadata.", DontShow = false)]
        public object[] Name;

        /// <summary>
        /// <para type="description">Sort by Name.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;

        /// <summary>
        /// <para type="description">Sort by Name.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// <para type="description">A string identifier used to fetch corresponding translations in resource files.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_String_KeyName", "FilterBy_String_KeyName_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.", DontShow = false)]
        public object[] KeyName;

        /// <summary>
        /// <para type="description">Sort by KeyName.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.", DontShow = false)]
        public SwitchParameter SortBy_KeyName_Ascending;

        /// <summary>
        /// <para type="description">Sort by KeyName.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.", DontShow = false)]
        public SwitchParameter SortBy_KeyName_Descending;

        /// <summary>
        /// <para type="description">A string identifier used to fetch corresponding translations in resource files for this task, relating
        /// to its .</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_String_OfferingToTaskKeyName", "FilterBy_String_OfferingToTaskKeyName_IN" })]
        [Parameter(Mandatory = false, HelpMessage = @"A string identifier used to fetch corresponding translations in resource files for this task, relating
            to its .", DontShow = false)]
        public object[] OfferingToTaskKeyName;

        /// <summary>
        /// <para type="description">Sort by OfferingToTaskKeyName.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by OfferingToTaskKeyName.", DontShow = false)]
        public SwitchParameter SortBy_OfferingToTaskKeyName_Ascending;

        /// <summary>
        /// <para type="description">Sort by OfferingToTaskKeyName.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by OfferingToTaskKeyName.", DontShow = false)]
        public SwitchParameter SortBy_OfferingToTaskKeyName_Descending;

        /// <summary>
        /// <para type="description">High-level description.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_String_Description", "FilterBy_String_Description_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "High-level description.", DontShow = false)]
        public object[] Description;

        /// <summary>
        /// <para type="description">Sort by Description.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Description.", DontShow = false)]
        public SwitchParameter SortBy_Description_Ascending;

        /// <summary>
        /// <para type="description">Sort by Description.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Description.", DontShow = false)]
        public SwitchParameter SortBy_Description_Descending;

        /// <summary>
        /// <para type="description">ID of the parent task.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_ParentId", "FilterBy_Guid_ParentId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID of the parent task.", DontShow = false)]
        public object[] ParentId;

        /// <summary>
        /// <para type="description">ID of the linked task.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_LinkedTaskId", "FilterBy_Guid_LinkedTaskId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID of the linked task.", DontShow = false)]
        public object[] LinkedTaskId;

        /// <summary>
        /// <para type="description">The ID of system user this task was created by.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "The ID of system user this task was created by.", DontShow = false)]
        public object[] SystemUserId;

        /// <summary>
        /// <para type="description">ID of the organization representing the customer for which this task is for.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID of the organization representing the customer for which this task is for.", DontShow = false)]
        public object[] OrganizationId;

        /// <summary>
        /// <para type="description">The ID of the system user who owns executing this task.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_AssignedToUserId", "FilterBy_Guid_AssignedToUserId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "The ID of the system user who owns executing this task.", DontShow = false)]
        public object[] AssignedToUserId;

        /// <summary>
        /// <para type="description">The ID of the team who owns executing this task.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_AssignedToTeamId", "FilterBy_Guid_AssignedToTeamId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "The ID of the team who owns executing this task.", DontShow = false)]
        public object[] AssignedToTeamId;

        /// <summary>
        /// <para type="description">ID of the system user who triggers this task.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_TriggeredViaUserId", "FilterBy_Guid_TriggeredViaUserId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID of the system user who triggers this task.", DontShow = false)]
        public object[] TriggeredViaUserId;

        /// <summary>
        /// <para type="description">ID of the corresponding task metadata.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_TaskMetadataId", "FilterBy_Guid_TaskMetadataId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID of the corresponding task metadata.", DontShow = false)]
        public object[] TaskMetadataId;

        /// <summary>
        /// <para type="description">Filter by Status.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Status" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Status.", DontShow = false)]
        public String[] Status;

        /// <summary>
        /// <para type="description">Status message.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_String_StatusMessage", "FilterBy_String_StatusMessage_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Status message.", DontShow = false)]
        public object[] StatusMessage;

        /// <summary>
        /// <para type="description">Sort by StatusMessage.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StatusMessage.", DontShow = false)]
        public SwitchParameter SortBy_StatusMessage_Ascending;

        /// <summary>
        /// <para type="description">Sort by StatusMessage.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StatusMessage.", DontShow = false)]
        public SwitchParameter SortBy_StatusMessage_Descending;

        /// <summary>
        /// <para type="description">Filter by AutomationStatus.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_AutomationStatus" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by AutomationStatus.", DontShow = false)]
        public String[] AutomationStatus;

        /// <summary>
        /// <para type="description">Filter by ErrorCode.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_ErrorCode" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ErrorCode.", DontShow = false)]
        public String[] ErrorCode;

        /// <summary>
        /// <para type="description">Error message.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_String_ErrorMessage", "FilterBy_String_ErrorMessage_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Error message.", DontShow = false)]
        public object[] ErrorMessage;

        /// <summary>
        /// <para type="description">Sort by ErrorMessage.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ErrorMessage.", DontShow = false)]
        public SwitchParameter SortBy_ErrorMessage_Ascending;

        /// <summary>
        /// <para type="description">Sort by ErrorMessage.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ErrorMessage.", DontShow = false)]
        public SwitchParameter SortBy_ErrorMessage_Descending;

        /// <summary>
        /// <para type="description">Filter by CallbackStatus.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_CallbackStatus" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CallbackStatus.", DontShow = false)]
        public String[] CallbackStatus;

        /// <summary>
        /// <para type="description">Filter by ReleaseMode.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_ReleaseMode" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ReleaseMode.", DontShow = false)]
        public String[] ReleaseMode;

        /// <summary>
        /// <para type="description">Filter by Category.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Category" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Category.", DontShow = false)]
        public String[] Category;

        /// <summary>
        /// <para type="description">Filter by Priority.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Priority" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Priority.", DontShow = false)]
        public String[] Priority;

        /// <summary>
        /// <para type="description">Started at date. Denotes the date after task instance has moved to processing state.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_DateTime_StartedAt" })]
        [Parameter(Mandatory = false, HelpMessage = "Started at date. Denotes the date after task instance has moved to processing state.", DontShow = false)]
        public String[] StartedAt;

        /// <summary>
        /// <para type="description">Sort by StartedAt.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StartedAt.", DontShow = false)]
        public SwitchParameter SortBy_StartedAt_Ascending;

        /// <summary>
        /// <para type="description">Sort by StartedAt.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StartedAt.", DontShow = false)]
        public SwitchParameter SortBy_StartedAt_Descending;

        /// <summary>
        /// <para type="description">Filter by DueByType.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_DueByType" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by DueByType.", DontShow = false)]
        public String[] DueByType;

        /// <summary>
        /// <para type="description">Due date.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_DateTime_DueBy" })]
        [Parameter(Mandatory = false, HelpMessage = "Due date.", DontShow = false)]
        public String[] DueBy;

        /// <summary>
        /// <para type="description">Sort by DueBy.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DueBy.", DontShow = false)]
        public SwitchParameter SortBy_DueBy_Ascending;

        /// <summary>
        /// <para type="description">Sort by DueBy.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DueBy.", DontShow = false)]
        public SwitchParameter SortBy_DueBy_Descending;

        /// <summary>
        /// <para type="description">Due by minutes from start.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Int32_DueByMinutesFromStart", "FilterBy_Int32_DueByMinutesFromStart_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Due by minutes from start.", DontShow = false)]
        public object[] DueByMinutesFromStart;

        /// <summary>
        /// <para type="description">Sort by DueByMinutesFromStart.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DueByMinutesFromStart.", DontShow = false)]
        public SwitchParameter SortBy_DueByMinutesFromStart_Ascending;

        /// <summary>
        /// <para type="description">Sort by DueByMinutesFromStart.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DueByMinutesFromStart.", DontShow = false)]
        public SwitchParameter SortBy_DueByMinutesFromStart_Descending;

        /// <summary>
        /// <para type="description">Completed at date.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_DateTime_CompletedAt" })]
        [Parameter(Mandatory = false, HelpMessage = "Completed at date.", DontShow = false)]
        public String[] CompletedAt;

        /// <summary>
        /// <para type="description">Sort by CompletedAt.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CompletedAt.", DontShow = false)]
        public SwitchParameter SortBy_CompletedAt_Ascending;

        /// <summary>
        /// <para type="description">Sort by CompletedAt.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CompletedAt.", DontShow = false)]
        public SwitchParameter SortBy_CompletedAt_Descending;

        /// <summary>
        /// <para type="description">Reminder date.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_DateTime_ReminderAt" })]
        [Parameter(Mandatory = false, HelpMessage = "Reminder date.", DontShow = false)]
        public String[] ReminderAt;

        /// <summary>
        /// <para type="description">Sort by ReminderAt.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ReminderAt.", DontShow = false)]
        public SwitchParameter SortBy_ReminderAt_Ascending;

        /// <summary>
        /// <para type="description">Sort by ReminderAt.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ReminderAt.", DontShow = false)]
        public SwitchParameter SortBy_ReminderAt_Descending;

        /// <summary>
        /// <para type="description">Filter by CompletionType.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_CompletionType" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CompletionType.", DontShow = false)]
        public String[] CompletionType;

        /// <summary>
        /// <para type="description">Execution order for this task, among the set of tasks associated with a given offering.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Double_ExecutionOrder", "FilterBy_Double_ExecutionOrder_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Execution order for this task, among the set of tasks associated with a given offering.", DontShow = false)]
        public object[] ExecutionOrder;

        /// <summary>
        /// <para type="description">Sort by ExecutionOrder.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ExecutionOrder.", DontShow = false)]
        public SwitchParameter SortBy_ExecutionOrder_Ascending;

        /// <summary>
        /// <para type="description">Sort by ExecutionOrder.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ExecutionOrder.", DontShow = false)]
        public SwitchParameter SortBy_ExecutionOrder_Descending;

        /// <summary>
        /// <para type="description">Information about how this record was generated.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_String_GeneratedByInformation", "FilterBy_String_GeneratedByInformation_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Information about how this record was generated.", DontShow = false)]
        public object[] GeneratedByInformation;

        /// <summary>
        /// <para type="description">Sort by GeneratedByInformation.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by GeneratedByInformation.", DontShow = false)]
        public SwitchParameter SortBy_GeneratedByInformation_Ascending;

        /// <summary>
        /// <para type="description">Sort by GeneratedByInformation.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by GeneratedByInformation.", DontShow = false)]
        public SwitchParameter SortBy_GeneratedByInformation_Descending;

        /// <summary>
        /// <para type="description">ID of the offering instance this task belongs to.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_OfferingInstanceId", "FilterBy_Guid_OfferingInstanceId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID of the offering instance this task belongs to.", DontShow = false)]
        public object[] OfferingInstanceId;

        /// <summary>
        /// <para type="description">Resumed at date.
        /// The  will ignore any updates to this field outside of the ORM.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_DateTime_ResumedAt" })]
        [Parameter(Mandatory = false, HelpMessage = @"Resumed at date.
            The  will ignore any updates to this field outside of the ORM.", DontShow = false)]
        public String[] ResumedAt;

        /// <summary>
        /// <para type="description">Sort by ResumedAt.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ResumedAt.", DontShow = false)]
        public SwitchParameter SortBy_ResumedAt_Ascending;

        /// <summary>
        /// <para type="description">Sort by ResumedAt.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ResumedAt.", DontShow = false)]
        public SwitchParameter SortBy_ResumedAt_Descending;

        /// <summary>
        /// <para type="description">Total running time in milliseconds, that matches the value in the database.
        /// Used internally to track the total running time.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Int64_InternalTotalRunningTime", "FilterBy_Int64_InternalTotalRunningTime_IN" })]
        [Parameter(Mandatory = false, HelpMessage = @"Total running time in milliseconds, that matches the value in the database.
            Used internally to track the total running time.", DontShow = false)]
        public object[] InternalTotalRunningTime;

        /// <summary>
        /// <para type="description">Sort by InternalTotalRunningTime.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by InternalTotalRunningTime.", DontShow = false)]
        public SwitchParameter SortBy_InternalTotalRunningTime_Ascending;

        /// <summary>
        /// <para type="description">Sort by InternalTotalRunningTime.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by InternalTotalRunningTime.", DontShow = false)]
        public SwitchParameter SortBy_InternalTotalRunningTime_Descending;

        /// <summary>
        /// <para type="description">Effective total running time in milliseconds, accounting for paused states.
        /// The  will ignore any updates to this field outside of the ORM.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Int64_TotalRunningTime", "FilterBy_Int64_TotalRunningTime_IN" })]
        [Parameter(Mandatory = false, HelpMessage = @"Effective total running time in milliseconds, accounting for paused states.
            The  will ignore any updates to this field outside of the ORM.", DontShow = false)]
        public object[] TotalRunningTime;

        /// <summary>
        /// <para type="description">Sort by TotalRunningTime.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TotalRunningTime.", DontShow = false)]
        public SwitchParameter SortBy_TotalRunningTime_Ascending;

        /// <summary>
        /// <para type="description">Sort by TotalRunningTime.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TotalRunningTime.", DontShow = false)]
        public SwitchParameter SortBy_TotalRunningTime_Descending;

        /// <summary>
        /// <para type="description">Filter by CreationType.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_CreationType" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CreationType.", DontShow = false)]
        public String[] CreationType;

        /// <summary>
        /// <para type="description">Filter by Visibility.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Visibility" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Visibility.", DontShow = false)]
        public String[] Visibility;

        /// <summary>
        /// <para type="description">Whether or not this is an update to reset the state of the . If true and
        /// performing an update with a privileged ticket, the running time fields will be reset.</para>
        /// </summary>
        [Alias(new String[] { "FilterBy_Boolean_IsResetUpdate" })]
        [Parameter(Mandatory = false, HelpMessage = @"Whether or not this is an update to reset the state of the . If true and
            performing an update with a privileged ticket, the running time fields will be reset.", DontShow = false)]
        public String IsResetUpdate;

        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
        {
            { Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId")},
            { Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            { Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId")},
            { Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId")},
            { Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            { Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId")},
            { Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId")},
            { Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
            { Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id")},
            { Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            { Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId")},
            { Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            { Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            { Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            { Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id")},
            { Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id")},
            { Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
            { Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
            { Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId")},
            { Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
            { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId")},
        };

        /// <summary>
        /// Maps an entity alias to the real entity name, for use when a join is built below. A join
        /// key whose second item is "AssignedToUser" becomes a join on entity "SystemUser" with
        /// alias "AssignedToUser". A name missing from this map, such as "Customer", is sent as the
        /// entity name itself with a null alias. An alias that is left out of this map would
        /// therefore be sent to the service as if it were an entity name.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };

        /// <summary>
        /// <para type="synopsis">Command processing method</para>
        /// <para type="description">Command processing method</para>
        /// </summary>
        protected override void InternalProcess()
        {
            // Gathers the filters from every bound filter parameter in the order the if-blocks
            // below run, not in the order the caller typed them. The list becomes the Filters of
            // the request's single condition, so an empty list means the request carries a
            // condition with no filters.
            List<Filter> filters = new List<Filter>();
            // Holds one Order per bound sort switch. After all the blocks run, the count check
            // allows at most one entry, so the request is sorted by a single property or by none.
            List<Order> orders = new List<Order>();
            // Filled only from the entries of joinKeyToFiltersDictionary in the loop below. Its
            // array is assigned to the request's Joins in every case, as an empty array when there
            // are no entries.
            List<Join> joins = new List<Join>();
            // Each key is a pair whose second item names the other entity of a join, resolved
            // through entityAliasToEntityNameDictionary. Its value lists the filters that become
            // that join's own condition. The loop below produces one inner join per entry.
            Dictionary<Tuple<string, string>, List<Filter>> joinKeyToFiltersDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            // BoundParameters contains only the parameters the caller actually supplied, keyed by
            // the declared name even when an alias such as FilterBy_Guid_Id_IN was typed, so every
            // alias reaches this block. An unsupplied Id stays null, and this check keeps Select
            // from running on null.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Id)))
            {
                // Values that come from variables or pipelines can arrive wrapped in PSObject, and
                // BaseObject yields the underlying .NET value. Any other element, including null,
                // passes through unchanged. The result is written back to the field, so everything
                // after this point sees the unwrapped values.
                Id = Id.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Builds the filters as a Guid collection on property Id. For example, -Id $g1,$g2
                // hands over a two-element array after unwrapping. The filters that
                // RetrieveFiltersForParameter returns are appended to the end of the list.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(Id), "Guid", nameof(Id), Id));
            }
            // IsDeleted is a single String rather than an array, so there is nothing to unwrap
            // here.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(IsDeleted)))
            {
                // The string is wrapped in a one-element array to fit the shared signature. The
                // text the caller gave, such as "true", is passed as is, and turning it into a
                // Boolean filter is left to RetrieveFiltersForParameter.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, nameof(IsDeleted), "Boolean", nameof(IsDeleted), new object[] { IsDeleted }));
            }
            // Created is typed String[], so PowerShell has already turned each element into a
            // string during binding and no PSObject unwrapping is needed.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Created)))
            {
                // Every string element goes to RetrieveFiltersForParameter with the DateTime value
                // type on property Created. Reading the date text is left to that method.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, nameof(Created), "DateTime", nameof(Created), Created));
            }
            // A switch counts as bound even when it is written as
            // -SortBy_Created_Ascending:$false, so that form still adds an ascending order.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Created_Ascending)))
            {
                // The sort uses the same property name as the Created filter, which keeps the
                // filter and sort parameters of one property aimed at the same entity field.
                orders.Add(new Order()
                {
                    PropertyName = nameof(Created),
                    IsAscending = true,
                });
            }
            // The descending switch is looked up by a string literal rather than nameof. The
            // literal must match the field name exactly, and a rename of the field does not update
            // it; a mismatch would make the switch silently do nothing.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                // If a caller gives both the ascending and the descending Created switches, two
                // orders are added, the count becomes 2, and the check after the blocks throws.
                orders.Add(new Order()
                {
                    PropertyName = nameof(Created),
                    IsAscending = false,
                });
            }
            // Updated follows the same DateTime path as Created. For example, -Updated "a","b"
            // passes both strings under property Updated.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Updated)))
            {
                // This call receives the raw strings as bound, with the DateTime value type and
                // property name Updated.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, nameof(Updated), "DateTime", nameof(Updated), Updated));
            }
            // Only one sort switch may be bound in total, so combining this switch with any other
            // SortBy_ switch ends in the exception below.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Updated_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(Updated),
                    IsAscending = true,
                });
            }
            // The descending key is matched as a literal, so it has to be changed together with
            // any rename of the SortBy_Updated_Descending field.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(Updated),
                    IsAscending = false,
                });
            }
            // Version is declared object[], so its elements keep whatever type the caller passed,
            // possibly wrapped in PSObject.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Version)))
            {
                // Unwrapping makes -Version 1,2,3 yield three plain boxed values instead of any
                // PSObject wrappers.
                Version = Version.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Sent as an Int32 collection. Converting the boxed values to Int32 is left to
                // RetrieveFiltersForParameter.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(Version), "Int32", nameof(Version), Version));
            }
            // Ascending order on Version. This is added only when the switch was bound, regardless
            // of its value.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Version_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(Version),
                    IsAscending = true,
                });
            }
            // The descending switch is matched by a literal that must equal the
            // SortBy_Version_Descending field name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(Version),
                    IsAscending = false,
                });
            }
            // Name accepts several values through the FilterBy_String_Name_IN alias. Every value
            // lands in the same object array.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Name)))
            {
                // Each element is unwrapped so that a string held in a variable reaches the filter
                // as a plain string.
                Name = Name.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // The String collection filter is built on property Name, the same property the
                // Name sort switches use.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(Name), "String", nameof(Name), Name));
            }
            // An ascending order on Name is appended; a second sort switch of any kind makes the
            // request fail before it is sent.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Name_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(Name),
                    IsAscending = true,
                });
            }
            // The descending switch for Name is checked by its literal field name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(Name),
                    IsAscending = false,
                });
            }
            // KeyName takes the same unwrap-then-collect path as Name, with property KeyName.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(KeyName)))
            {
                // Rewriting the field with unwrapped values means the field no longer holds the
                // caller's original wrappers after this point.
                KeyName = KeyName.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Sent as a String collection filter on KeyName.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(KeyName), "String", nameof(KeyName), KeyName));
            }
            // Sorting on KeyName ascending. This counts toward the one-sort limit.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_KeyName_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(KeyName),
                    IsAscending = true,
                });
            }
            // Descending KeyName, checked by literal; that literal must track the field name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(KeyName),
                    IsAscending = false,
                });
            }
            // OfferingToTaskKeyName is handled exactly like the other String collection
            // parameters.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(OfferingToTaskKeyName)))
            {
                // PSObject wrappers are stripped here so that only plain values reach the filter
                // builder.
                OfferingToTaskKeyName = OfferingToTaskKeyName.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property OfferingToTaskKeyName with the String type.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(OfferingToTaskKeyName), "String", nameof(OfferingToTaskKeyName), OfferingToTaskKeyName));
            }
            // Ascending sort on OfferingToTaskKeyName.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_OfferingToTaskKeyName_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(OfferingToTaskKeyName),
                    IsAscending = true,
                });
            }
            // Descending sort on OfferingToTaskKeyName, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_OfferingToTaskKeyName_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(OfferingToTaskKeyName),
                    IsAscending = false,
                });
            }
            // nameof(Description) resolves to this class's Description field, so the key and
            // property name are "Description".
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Description)))
            {
                // The Description values are unwrapped the same way as the other object[]
                // parameters.
                Description = Description.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // A String collection filter on property Description.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(Description), "String", nameof(Description), Description));
            }
            // Ascending order on Description.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Description_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(Description),
                    IsAscending = true,
                });
            }
            // Descending order on Description, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Description_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(Description),
                    IsAscending = false,
                });
            }
            // ParentId, like the other Guid parameters below, has no sort switches; it only adds
            // filters.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ParentId)))
            {
                // Unwraps each supplied parent ID.
                ParentId = ParentId.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Guid collection filter on property ParentId. For example, -ParentId $p passes a
                // one-element array.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(ParentId), "Guid", nameof(ParentId), ParentId));
            }
            // LinkedTaskId takes the same Guid collection path as ParentId.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(LinkedTaskId)))
            {
                LinkedTaskId = LinkedTaskId.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property LinkedTaskId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(LinkedTaskId), "Guid", nameof(LinkedTaskId), LinkedTaskId));
            }
            // SystemUserId is filtered as a Guid collection.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SystemUserId)))
            {
                SystemUserId = SystemUserId.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // The property name matches the parameter name, SystemUserId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(SystemUserId), "Guid", nameof(SystemUserId), SystemUserId));
            }
            // OrganizationId is filtered as a Guid collection.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(OrganizationId)))
            {
                OrganizationId = OrganizationId.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property OrganizationId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(OrganizationId), "Guid", nameof(OrganizationId), OrganizationId));
            }
            // AssignedToUserId is filtered as a Guid collection.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(AssignedToUserId)))
            {
                AssignedToUserId = AssignedToUserId.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property AssignedToUserId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(AssignedToUserId), "Guid", nameof(AssignedToUserId), AssignedToUserId));
            }
            // AssignedToTeamId is filtered as a Guid collection.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(AssignedToTeamId)))
            {
                AssignedToTeamId = AssignedToTeamId.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property AssignedToTeamId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(AssignedToTeamId), "Guid", nameof(AssignedToTeamId), AssignedToTeamId));
            }
            // TriggeredViaUserId is filtered as a Guid collection.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(TriggeredViaUserId)))
            {
                TriggeredViaUserId = TriggeredViaUserId.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property TriggeredViaUserId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(TriggeredViaUserId), "Guid", nameof(TriggeredViaUserId), TriggeredViaUserId));
            }
            // TaskMetadataId is filtered as a Guid collection.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(TaskMetadataId)))
            {
                TaskMetadataId = TaskMetadataId.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property TaskMetadataId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(TaskMetadataId), "Guid", nameof(TaskMetadataId), TaskMetadataId));
            }
            // Status is typed String[], so there is no unwrap step. The strings are passed as enum
            // member names.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Status)))
            {
                // Uses the Enum value type with an assembly-qualified type name string. The
                // parameter is Status but the enum type is TaskStatus. The string is not checked
                // at compile time, so moving or renaming that enum means editing this text.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(Status), "ManagementProxy.ManagementService.TaskStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(Status), Status));
            }
            // StatusMessage goes back to the object[] collection path.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(StatusMessage)))
            {
                StatusMessage = StatusMessage.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // String collection filter on property StatusMessage.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(StatusMessage), "String", nameof(StatusMessage), StatusMessage));
            }
            // Ascending sort on StatusMessage.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_StatusMessage_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(StatusMessage),
                    IsAscending = true,
                });
            }
            // Descending sort on StatusMessage, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StatusMessage_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(StatusMessage),
                    IsAscending = false,
                });
            }
            // AutomationStatus is an Enum filter whose type string names the AutomationStatus
            // enum.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(AutomationStatus)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(AutomationStatus), "ManagementProxy.ManagementService.AutomationStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(AutomationStatus), AutomationStatus));
            }
            // ErrorCode is an Enum filter; its type string names the ErrorCode enum.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ErrorCode)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(ErrorCode), "ManagementProxy.ManagementService.ErrorCode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(ErrorCode), ErrorCode));
            }
            // ErrorMessage, unlike ErrorCode, is a free-text String collection.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ErrorMessage)))
            {
                ErrorMessage = ErrorMessage.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property ErrorMessage.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(ErrorMessage), "String", nameof(ErrorMessage), ErrorMessage));
            }
            // Ascending sort on ErrorMessage.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_ErrorMessage_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(ErrorMessage),
                    IsAscending = true,
                });
            }
            // Descending sort on ErrorMessage, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ErrorMessage_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(ErrorMessage),
                    IsAscending = false,
                });
            }
            // CallbackStatus is an Enum filter whose type string names the CallbackStatus enum.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(CallbackStatus)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(CallbackStatus), "ManagementProxy.ManagementService.CallbackStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(CallbackStatus), CallbackStatus));
            }
            // ReleaseMode is an Enum filter whose type string names the ReleaseMode enum.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ReleaseMode)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(ReleaseMode), "ManagementProxy.ManagementService.ReleaseMode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(ReleaseMode), ReleaseMode));
            }
            // The parameter is Category, but the enum type named in the string is TaskCategory.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Category)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(Category), "ManagementProxy.ManagementService.TaskCategory, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(Category), Category));
            }
            // Priority is an Enum filter whose type string names the Priority enum.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Priority)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(Priority), "ManagementProxy.ManagementService.Priority, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(Priority), Priority));
            }
            // StartedAt is a DateTime filter, taken from strings the same way as Created.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(StartedAt)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, nameof(StartedAt), "DateTime", nameof(StartedAt), StartedAt));
            }
            // Ascending sort on StartedAt.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_StartedAt_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(StartedAt),
                    IsAscending = true,
                });
            }
            // Descending sort on StartedAt, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartedAt_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(StartedAt),
                    IsAscending = false,
                });
            }
            // The parameter is DueByType, but the enum type named in the string is
            // DateRepresentType.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(DueByType)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(DueByType), "ManagementProxy.ManagementService.DateRepresentType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(DueByType), DueByType));
            }
            // DueBy is a DateTime filter.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(DueBy)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, nameof(DueBy), "DateTime", nameof(DueBy), DueBy));
            }
            // Ascending sort on DueBy.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_DueBy_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(DueBy),
                    IsAscending = true,
                });
            }
            // Descending sort on DueBy, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DueBy_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(DueBy),
                    IsAscending = false,
                });
            }
            // DueByMinutesFromStart is an Int32 collection, unwrapped first.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(DueByMinutesFromStart)))
            {
                DueByMinutesFromStart = DueByMinutesFromStart.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // For example, -DueByMinutesFromStart 30,60 filters on either value.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(DueByMinutesFromStart), "Int32", nameof(DueByMinutesFromStart), DueByMinutesFromStart));
            }
            // Ascending sort on DueByMinutesFromStart.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_DueByMinutesFromStart_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(DueByMinutesFromStart),
                    IsAscending = true,
                });
            }
            // Descending sort on DueByMinutesFromStart, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DueByMinutesFromStart_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(DueByMinutesFromStart),
                    IsAscending = false,
                });
            }
            // CompletedAt is a DateTime filter.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(CompletedAt)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, nameof(CompletedAt), "DateTime", nameof(CompletedAt), CompletedAt));
            }
            // Ascending sort on CompletedAt.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_CompletedAt_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(CompletedAt),
                    IsAscending = true,
                });
            }
            // Descending sort on CompletedAt, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CompletedAt_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(CompletedAt),
                    IsAscending = false,
                });
            }
            // ReminderAt is a DateTime filter.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ReminderAt)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, nameof(ReminderAt), "DateTime", nameof(ReminderAt), ReminderAt));
            }
            // Ascending sort on ReminderAt.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_ReminderAt_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(ReminderAt),
                    IsAscending = true,
                });
            }
            // Descending sort on ReminderAt, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ReminderAt_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(ReminderAt),
                    IsAscending = false,
                });
            }
            // The parameter is CompletionType, but the enum type named in the string is
            // TaskCompletionType.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(CompletionType)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(CompletionType), "ManagementProxy.ManagementService.TaskCompletionType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(CompletionType), CompletionType));
            }
            // ExecutionOrder is a Double collection.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ExecutionOrder)))
            {
                ExecutionOrder = ExecutionOrder.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // For example, -ExecutionOrder 1.5,2 passes two values for Double filtering.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(ExecutionOrder), "Double", nameof(ExecutionOrder), ExecutionOrder));
            }
            // Ascending sort on ExecutionOrder.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_ExecutionOrder_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(ExecutionOrder),
                    IsAscending = true,
                });
            }
            // Descending sort on ExecutionOrder, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExecutionOrder_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(ExecutionOrder),
                    IsAscending = false,
                });
            }
            // GeneratedByInformation is a String collection.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(GeneratedByInformation)))
            {
                GeneratedByInformation = GeneratedByInformation.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property GeneratedByInformation.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(GeneratedByInformation), "String", nameof(GeneratedByInformation), GeneratedByInformation));
            }
            // Ascending sort on GeneratedByInformation.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_GeneratedByInformation_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(GeneratedByInformation),
                    IsAscending = true,
                });
            }
            // Descending sort on GeneratedByInformation, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_GeneratedByInformation_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(GeneratedByInformation),
                    IsAscending = false,
                });
            }
            // OfferingInstanceId is a Guid collection with no sort switches.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(OfferingInstanceId)))
            {
                OfferingInstanceId = OfferingInstanceId.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property OfferingInstanceId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(OfferingInstanceId), "Guid", nameof(OfferingInstanceId), OfferingInstanceId));
            }
            // ResumedAt is a DateTime filter.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ResumedAt)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, nameof(ResumedAt), "DateTime", nameof(ResumedAt), ResumedAt));
            }
            // Ascending sort on ResumedAt.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_ResumedAt_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(ResumedAt),
                    IsAscending = true,
                });
            }
            // Descending sort on ResumedAt, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ResumedAt_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(ResumedAt),
                    IsAscending = false,
                });
            }
            // InternalTotalRunningTime is an Int64 collection, so values above the Int32 range are
            // accepted, e.g. 3000000000.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(InternalTotalRunningTime)))
            {
                InternalTotalRunningTime = InternalTotalRunningTime.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property InternalTotalRunningTime with the Int64 type.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(InternalTotalRunningTime), "Int64", nameof(InternalTotalRunningTime), InternalTotalRunningTime));
            }
            // Ascending sort on InternalTotalRunningTime.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_InternalTotalRunningTime_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(InternalTotalRunningTime),
                    IsAscending = true,
                });
            }
            // Descending sort on InternalTotalRunningTime, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_InternalTotalRunningTime_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(InternalTotalRunningTime),
                    IsAscending = false,
                });
            }
            // TotalRunningTime is another Int64 collection.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(TotalRunningTime)))
            {
                TotalRunningTime = TotalRunningTime.Select(
                    (obj) => { return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj; })
                .ToArray();
                // Filters on property TotalRunningTime.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, nameof(TotalRunningTime), "Int64", nameof(TotalRunningTime), TotalRunningTime));
            }
            // Ascending sort on TotalRunningTime.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_TotalRunningTime_Ascending)))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(TotalRunningTime),
                    IsAscending = true,
                });
            }
            // Descending sort on TotalRunningTime, checked by its literal name.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TotalRunningTime_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = nameof(TotalRunningTime),
                    IsAscending = false,
                });
            }
            // The parameter is CreationType, but the enum type named in the string is
            // CallableMetadataCreationType.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(CreationType)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(CreationType), "ManagementProxy.ManagementService.CallableMetadataCreationType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(CreationType), CreationType));
            }
            // The parameter is Visibility, but the enum type named in the string is
            // MetadataVisibility.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Visibility)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(Visibility), "ManagementProxy.ManagementService.MetadataVisibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(Visibility), Visibility));
            }
            // IsResetUpdate, like IsDeleted, is a single string wrapped into a one-element array
            // for a Boolean filter.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(IsResetUpdate)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, nameof(IsResetUpdate), "Boolean", nameof(IsResetUpdate), new object[] { IsResetUpdate }));
            }

            // Runs after every block, so it counts sort switches across all properties. For
            // example, -SortBy_Name_Ascending with -SortBy_Created_Descending gives a count of 2.
            if (orders.Count > 1)
            {
                // Thrown before any request is built, so nothing is retrieved when the sort
                // switches conflict.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // typeof(TaskInstance).Name gives the simple type name, without a namespace. Offset
            // and Count come straight from the paging parameters, by default 0 and 100. The Ticket
            // is taken from the base cmdlet.
            RetrieveRequest retrieveRequest = new RetrieveRequest()
            {
                Ticket = this.Ticket,
                EntityName = typeof(TaskInstance).Name,
                Offset = PageOffset,
                Count = PageSize
            };
            // All collected filters go into one condition with IsOrCondition false, so they are
            // not combined as alternatives.
            Condition filterCondition = new Condition()
            {
                IsOrCondition = false,
                Filters = filters.ToArray()
            };
            // The condition is attached before the joins, but each join carries its own separate
            // condition.
            retrieveRequest.Condition = filterCondition;
            // Builds one join per entry; the order of the joins follows the dictionary's
            // enumeration.
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> joinKeyToFiltersKeyValuePair in joinKeyToFiltersDictionary)
            {
                // The second item of the key is the name the join targets, which is either an
                // alias or an entity name.
                Tuple<string, string> joinKey = joinKeyToFiltersKeyValuePair.Key;
                // Filled by TryGetValue when the name is an alias, and otherwise set in the else
                // branch.
                string entityName;
                // Stays null unless the name is found among the aliases.
                string entityAlias = null;
                // When found, TryGetValue puts the real entity name into entityName.
                if (entityAliasToEntityNameDictionary.TryGetValue(joinKey.Item2, out entityName))
                {
                    // The alias is kept so the join still refers to it, while the entity name
                    // points at the real table.
                    entityAlias = joinKey.Item2;
                }
                else
                {
                    // A name that is not an alias is used directly as the entity name.
                    entityName = joinKey.Item2;
                }

                // Each join is an inner join, whose condition holds only that entry's filters.
                Join join = new Join()
                {
                    Type = JoinType.InnerJoin,
                    OtherEntityName = entityName,
                    OtherEntityAlias = entityAlias,
                    Condition = new Condition()
                    {
                        Filters = joinKeyToFiltersKeyValuePair.Value.ToArray()
                    }
                };
                // Added in the order the loop produces them.
                joins.Add(join);
            }
            // Assigned even when empty.
            retrieveRequest.Joins = joins.ToArray();
            // Holds zero or one order, because of the check above.
            retrieveRequest.Orders = orders.ToArray();
            // An inner join can match one task instance to several joined rows, so ApplyDistinct
            // is set only when the joins array HasData.
            if ((retrieveRequest.Joins).HasData())
            {
                // Left at its default when there are no joins.
                retrieveRequest.ApplyDistinct = true;
            }
            // The lambda turns each retrieved TaskInstance into a TaskInstanceDTO. RetrieveAll,
            // PageSize and ShouldUnmaskProperties pass through unchanged, and what happens with
            // them is up to RetrieveEntities.
            RetrieveEntities<TaskInstance, TaskInstanceDTO>(retrieveRequest,
                entity => new TaskInstanceDTO(entity),
                RetrieveAll,
                PageSize,
                ShouldUnmaskProperties
            );
        }
    }
    #endregion
}
