using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ManagementProxy.ManagementService
{
    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class GetDuplicateCustomerResourceResponse : Response
    {
        private DuplicateEntityRecord[] duplicateEntityRecordListField;

        private Entity[] uniqueEntityListField;

        /// <remarks/>
        public DuplicateEntityRecord[] DuplicateEntityRecordList
        {
            get => this.duplicateEntityRecordListField;
            set => this.duplicateEntityRecordListField = value;
        }

        /// <remarks/>
        public Entity[] UniqueEntityList
        {
            get => this.uniqueEntityListField;
            set => this.uniqueEntityListField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class DuplicateEntityRecord
    {
        private Entity originalRecordField;

        private Entity newRecordField;

        /// <remarks/>
        public Entity OriginalRecord
        {
            get => this.originalRecordField;
            set => this.originalRecordField = value;
        }

        /// <remarks/>
        public Entity NewRecord
        {
            get => this.newRecordField;
            set => this.newRecordField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class GetQuoteTaxResponse : Response
    {
        private bool isSuccessfulField;

        private string errorMessageField;

        /// <remarks/>
        public bool IsSuccessful
        {
            get => this.isSuccessfulField;
            set => this.isSuccessfulField = value;
        }

        /// <remarks/>
        public string ErrorMessage
        {
            get => this.errorMessageField;
            set => this.errorMessageField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class GroupedResponse : Response
    {
        private Response[] responsesField;

        /// <remarks/>
        public Response[] Responses
        {
            get => this.responsesField;
            set => this.responsesField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class ImportOfferingMetadataResponse : Response
    {
        private OfferingMetadata offeringMetadataField;

        /// <remarks/>
        public OfferingMetadata OfferingMetadata
        {
            get => this.offeringMetadataField;
            set => this.offeringMetadataField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class MultiRetrieveResponse : Response
    {
        private EntityRow[] entityRowsField;

        private ProcessingError[] processingErrorsField;

        /// <remarks/>
        public EntityRow[] EntityRows
        {
            get => this.entityRowsField;
            set => this.entityRowsField = value;
        }

        /// <remarks/>
        public ProcessingError[] ProcessingErrors
        {
            get => this.processingErrorsField;
            set => this.processingErrorsField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class EntityRow
    {
        private Entity[] entitiesField;

        /// <remarks/>
        public Entity[] Entities
        {
            get => this.entitiesField;
            set => this.entitiesField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class PostTaxResponse : Response
    {
        private bool isSuccessfulField;

        private string errorMessageField;

        /// <remarks/>
        public bool IsSuccessful
        {
            get => this.isSuccessfulField;
            set => this.isSuccessfulField = value;
        }

        /// <remarks/>
        public string ErrorMessage
        {
            get => this.errorMessageField;
            set => this.errorMessageField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class ProxyJobRetrieveInstructionsResponse : Response
    {
        private ProxyJobInstruction[] proxyJobInstructionsField;

        /// <remarks/>
        public ProxyJobInstruction[] ProxyJobInstructions
        {
            get => this.proxyJobInstructionsField;
            set => this.proxyJobInstructionsField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class ProxyJobInstruction
    {
        private Guid idField;

        private string nameField;

        private ProxyJobProcessAction processActionField;

        private int executionCountField;

        private Guid endpointIdField;

        private string settingsField;

        private ProxyJobConfiguration jobConfigurationField;

        private Configuration endpointConfigurationField;

        private ProxyJobScopeType scopeTypeField;

        private DateTime? mustCompleteByField;

        private CredentialType credentialTypeField;

        private string hostField;

        private string userNameField;

        private string passwordField;

        /// <remarks/>
        public Guid Id
        {
            get => this.idField;
            set => this.idField = value;
        }

        /// <remarks/>
        public string Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        /// <remarks/>
        public ProxyJobProcessAction ProcessAction
        {
            get => this.processActionField;
            set => this.processActionField = value;
        }

        /// <remarks/>
        public int ExecutionCount
        {
            get => this.executionCountField;
            set => this.executionCountField = value;
        }

        /// <remarks/>
        public Guid EndpointId
        {
            get => this.endpointIdField;
            set => this.endpointIdField = value;
        }

        /// <remarks/>
        public string Settings
        {
            get => this.settingsField;
            set => this.settingsField = value;
        }

        /// <remarks/>
        public ProxyJobConfiguration JobConfiguration
        {
            get => this.jobConfigurationField;
            set => this.jobConfigurationField = value;
        }

        /// <remarks/>
        public Configuration EndpointConfiguration
        {
            get => this.endpointConfigurationField;
            set => this.endpointConfigurationField = value;
        }

        /// <remarks/>
        public ProxyJobScopeType ScopeType
        {
            get => this.scopeTypeField;
            set => this.scopeTypeField = value;
        }

        /// <remarks/>
        [XmlElement(IsNullable = true)]
        public DateTime? MustCompleteBy
        {
            get => this.mustCompleteByField;
            set => this.mustCompleteByField = value;
        }

        /// <remarks/>
        public CredentialType CredentialType
        {
            get => this.credentialTypeField;
            set => this.credentialTypeField = value;
        }

        /// <remarks/>
        public string Host
        {
            get => this.hostField;
            set => this.hostField = value;
        }

        /// <remarks/>
        public string UserName
        {
            get => this.userNameField;
            set => this.userNameField = value;
        }

        /// <remarks/>
        public string Password
        {
            get => this.passwordField;
            set => this.passwordField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class ProxyJobTimeoutResponse : Response
    {
        private int succeededCountField;

        private int failedCountField;

        /// <remarks/>
        public int SucceededCount
        {
            get => this.succeededCountField;
            set => this.succeededCountField = value;
        }

        /// <remarks/>
        public int FailedCount
        {
            get => this.failedCountField;
            set => this.failedCountField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class ProxyJobUpdateClientStateResponse : Response
    {
        private ProxyJob proxyJobField;

        /// <remarks/>
        public ProxyJob ProxyJob
        {
            get => this.proxyJobField;
            set => this.proxyJobField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class ProxyJobRefreshHeartbeatResponse : Response
    {
        private ProxyJob proxyJobField;

        /// <remarks/>
        public ProxyJob ProxyJob
        {
            get => this.proxyJobField;
            set => this.proxyJobField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class ResetToTaskResponse : Response
    {
        private OfferingInstance offeringInstanceField;

        private TaskInstance taskInstanceField;

        /// <remarks/>
        public OfferingInstance OfferingInstance
        {
            get => this.offeringInstanceField;
            set => this.offeringInstanceField = value;
        }

        /// <remarks/>
        public TaskInstance TaskInstance
        {
            get => this.taskInstanceField;
            set => this.taskInstanceField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class RetrieveAssetUriResponse : Response
    {
        private Guid[] assetIdsField;

        private string[] assetUrisField;

        private ProcessingError[] processingErrorsField;

        /// <remarks/>
        public Guid[] AssetIds
        {
            get => this.assetIdsField;
            set => this.assetIdsField = value;
        }

        /// <remarks/>
        public string[] AssetUris
        {
            get => this.assetUrisField;
            set => this.assetUrisField = value;
        }

        /// <remarks/>
        public ProcessingError[] ProcessingErrors
        {
            get => this.processingErrorsField;
            set => this.processingErrorsField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class RetrieveDistributorSkuMappingResponse : Response
    {
        private DistributorSkuMapping distributorSkuMappingField;

        /// <remarks/>
        public DistributorSkuMapping distributorSkuMapping
        {
            get => this.distributorSkuMappingField;
            set => this.distributorSkuMappingField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class RetrieveProductSkuIdResponse : Response
    {
        private Guid productSkuIdField;

        /// <remarks/>
        public Guid ProductSkuId
        {
            get => this.productSkuIdField;
            set => this.productSkuIdField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class RetrieveReportResponse : Response
    {
        private Guid instanceIdField;

        private ReportRow[] reportRowsField;

        private string[] reportColumnsField;

        private string fileNameField;

        /// <remarks/>
        public Guid InstanceId
        {
            get => this.instanceIdField;
            set => this.instanceIdField = value;
        }

        /// <remarks/>
        public ReportRow[] ReportRows
        {
            get => this.reportRowsField;
            set => this.reportRowsField = value;
        }

        /// <remarks/>
        public string[] ReportColumns
        {
            get => this.reportColumnsField;
            set => this.reportColumnsField = value;
        }

        /// <remarks/>
        public string FileName
        {
            get => this.fileNameField;
            set => this.fileNameField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class ReportRow
    {
        private int orderField;

        private object[] columnValuesField;

        /// <remarks/>
        public int Order
        {
            get => this.orderField;
            set => this.orderField = value;
        }

        /// <remarks/>
        public object[] ColumnValues
        {
            get => this.columnValuesField;
            set => this.columnValuesField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class RetrieveReportDataCountResponse : Response
    {
        private Guid instanceIdField;

        private int totalCountField;

        /// <remarks/>
        public Guid InstanceId
        {
            get => this.instanceIdField;
            set => this.instanceIdField = value;
        }

        /// <remarks/>
        public int TotalCount
        {
            get => this.totalCountField;
            set => this.totalCountField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class RetrieveResponse : Response
    {
        private Entity[] entitiesField;

        private ProcessingError[] processingErrorsField;

        /// <remarks/>
        public Entity[] Entities
        {
            get => this.entitiesField;
            set => this.entitiesField = value;
        }

        /// <remarks/>
        public ProcessingError[] ProcessingErrors
        {
            get => this.processingErrorsField;
            set => this.processingErrorsField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class RetrieveTaskInputResponse : Response
    {
        private TaskVariableData[] inputTaskVariableDataField;

        private TaskVariableData[] outputTaskVariableDataField;

        /// <remarks/>
        public TaskVariableData[] InputTaskVariableData
        {
            get => this.inputTaskVariableDataField;
            set => this.inputTaskVariableDataField = value;
        }

        /// <remarks/>
        public TaskVariableData[] OutputTaskVariableData
        {
            get => this.outputTaskVariableDataField;
            set => this.outputTaskVariableDataField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class ScalarRetrieveResponse : Response
    {
        private ScalarResult[] scalarResultsField;

        private ProcessingError[] processingErrorsField;

        /// <remarks/>
        public ScalarResult[] ScalarResults
        {
            get => this.scalarResultsField;
            set => this.scalarResultsField = value;
        }

        /// <remarks/>
        public ProcessingError[] ProcessingErrors
        {
            get => this.processingErrorsField;
            set => this.processingErrorsField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class ScalarResult
    {
        private object[] valuesField;

        private object[] groupsField;

        /// <remarks/>
        public object[] Values
        {
            get => this.valuesField;
            set => this.valuesField = value;
        }

        /// <remarks/>
        public object[] Groups
        {
            get => this.groupsField;
            set => this.groupsField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class StartWorkflowResponse : Response
    {
        private WorkflowResponse workflowField;

        /// <remarks/>
        public WorkflowResponse Workflow
        {
            get => this.workflowField;
            set => this.workflowField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class WorkflowResponse
    {
        private Guid idField;

        private string typeField;

        private string referenceIdField;

        private WorkflowState stateField;

        private DateTime createdField;

        private DateTime lastModifiedField;

        private ErrorCode errorCodeField;

        private string errorMessageField;

        private string[] topicIdsField;

        private string dataField;

        /// <remarks/>
        public Guid Id
        {
            get => this.idField;
            set => this.idField = value;
        }

        /// <remarks/>
        public string Type
        {
            get => this.typeField;
            set => this.typeField = value;
        }

        /// <remarks/>
        public string ReferenceId
        {
            get => this.referenceIdField;
            set => this.referenceIdField = value;
        }

        /// <remarks/>
        public WorkflowState State
        {
            get => this.stateField;
            set => this.stateField = value;
        }

        /// <remarks/>
        public DateTime Created
        {
            get => this.createdField;
            set => this.createdField = value;
        }

        /// <remarks/>
        public DateTime LastModified
        {
            get => this.lastModifiedField;
            set => this.lastModifiedField = value;
        }

        /// <remarks/>
        public ErrorCode ErrorCode
        {
            get => this.errorCodeField;
            set => this.errorCodeField = value;
        }

        /// <remarks/>
        public string ErrorMessage
        {
            get => this.errorMessageField;
            set => this.errorMessageField = value;
        }

        /// <remarks/>
        public string[] TopicIds
        {
            get => this.topicIdsField;
            set => this.topicIdsField = value;
        }

        /// <remarks/>
        public string Data
        {
            get => this.dataField;
            set => this.dataField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class UpdateResponse : Response
    {
        private Entity[] entitiesField;

        private ProcessingError[] processingErrorsField;

        /// <remarks/>
        public Entity[] Entities
        {
            get => this.entitiesField;
            set => this.entitiesField = value;
        }

        /// <remarks/>
        public ProcessingError[] ProcessingErrors
        {
            get => this.processingErrorsField;
            set => this.processingErrorsField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class DeviceManagementAuthenticationResponse : Response
    {
        private DeviceManagementIdentity[] identitiesField;

        /// <remarks/>
        public DeviceManagementIdentity[] Identities
        {
            get => this.identitiesField;
            set => this.identitiesField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class DeviceManagementIdentity
    {
        private Guid systemUserIdField;

        private Guid organizationIdField;

        private Guid customerIdField;

        private string customerTokenField;

        private Guid endUserIdField;

        private string userTokenField;

        private Guid gatewayIdField;

        private string gatewayTokenField;

        /// <remarks/>
        public Guid SystemUserId
        {
            get => this.systemUserIdField;
            set => this.systemUserIdField = value;
        }

        /// <remarks/>
        public Guid OrganizationId
        {
            get => this.organizationIdField;
            set => this.organizationIdField = value;
        }

        /// <remarks/>
        public Guid CustomerId
        {
            get => this.customerIdField;
            set => this.customerIdField = value;
        }

        /// <remarks/>
        public string CustomerToken
        {
            get => this.customerTokenField;
            set => this.customerTokenField = value;
        }

        /// <remarks/>
        public Guid EndUserId
        {
            get => this.endUserIdField;
            set => this.endUserIdField = value;
        }

        /// <remarks/>
        public string UserToken
        {
            get => this.userTokenField;
            set => this.userTokenField = value;
        }

        /// <remarks/>
        public Guid GatewayId
        {
            get => this.gatewayIdField;
            set => this.gatewayIdField = value;
        }

        /// <remarks/>
        public string GatewayToken
        {
            get => this.gatewayTokenField;
            set => this.gatewayTokenField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class PartnerMarketingData
    {
        private Competencies competenciesField;

        private PartnerSizeRange customerSizeCategoryField;

        private DistributorType distributorField;

        private Industries industriesField;

        private string registrationCampaignField;

        /// <remarks/>
        public Competencies Competencies
        {
            get => this.competenciesField;
            set => this.competenciesField = value;
        }

        /// <remarks/>
        public PartnerSizeRange CustomerSizeCategory
        {
            get => this.customerSizeCategoryField;
            set => this.customerSizeCategoryField = value;
        }

        /// <remarks/>
        public DistributorType Distributor
        {
            get => this.distributorField;
            set => this.distributorField = value;
        }

        /// <remarks/>
        public Industries Industries
        {
            get => this.industriesField;
            set => this.industriesField = value;
        }

        /// <remarks/>
        public string RegistrationCampaign
        {
            get => this.registrationCampaignField;
            set => this.registrationCampaignField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    [XmlInclude(typeof(PerformTaskAction))]
    public class BaseAction
    {
        private string keyNameField;

        private string nameField;

        private Guid idField;

        /// <remarks/>
        public string KeyName
        {
            get => this.keyNameField;
            set => this.keyNameField = value;
        }

        /// <remarks/>
        public string Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        /// <remarks/>
        public Guid Id
        {
            get => this.idField;
            set => this.idField = value;
        }
    }

    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://service.example/smtplogic/1")]
    public class Join
    {
        private JoinType typeField;

        private string otherEntityNameField;

        private string otherEntityAliasField;

        private Condition conditionField;

        /// <remarks/>
        public JoinType Type
        {
            get => this.typeField;
            set => this.typeField = value;
        }

        /// <remarks/>
        public string OtherEntityName
        {
            get => this.otherEntityNameField;
            set => this.otherEntityNameField = value;
        }

        /// <remarks/>
        public string OtherEntityAlias
        {
            get => this.otherEntityAliasField;
            set => this.otherEntityAliasField = value;
        }

        /// <remarks/>
        public Condition Condition
        {
            get => this.conditionField;
            set => this.conditionField = value;
        }
    }
}
