namespace ManagementProxy.ManagementService {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AccessControl))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountReset))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationService))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizationCode))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AutomationLog))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ChartImage))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Customer))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerAsset))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerDevice))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerDeviceUser))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerDeviceUserModule))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerDeviceUserReadinessIssue))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerEndUser))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerGateway))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerGroup))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerModuleSettings))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerResource))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Element))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailTemplate))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Endpoint))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ErrorTopic))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Estimate))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ExchangeRate))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ExchangeRateHistory))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ExtendedProperty))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ExecutionProperty))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Feature))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(FeatureFlag))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GeoLocationInfo))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GeoLocationInfoBuffer))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupMembership))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(KnowledgeBaseArticle))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OfferingMetadataToTaskMetadata))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OemAccount))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Organization))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationInvitation))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationMember))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Partner))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(PartnerProperty))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(PartnerProductSku))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(PaymentProfile))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductRate))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductRelease))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductReleaseAffectedClient))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductReleaseFilter))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductSku))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductSkuFeature))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectStats))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Quote))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerResourceLink))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProxyJob))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(DistributorSkuMapping))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskVariable))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OfferingMetadata))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OfferingInstance))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskMetadata))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskInstance))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyBag))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(PushClientIdentity))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadableEnum))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadinessIssueType))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(RecurrentWorkflowRule))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportData))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportInstance))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportMetadata))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailQueueItem))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Subscription))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlAuditLogEvent))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SupportWorkflowOption))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SupportWorkflowSuggestedLink))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SystemUser))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SystemUserProperty))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskTarget))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Team))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TeamMembership))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Workflow))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkflowActivity))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Workgroup))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkgroupDeploymentProLicenseNumber))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkgroupMemberProperty))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityWrapper))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Batch))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityToEventLogMapping))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridMailbox))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridDelegate))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridDelegateGroup))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(InvoiceMigrationWiz))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(LicensePackMigrationWiz))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Mailbox))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxSummary))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnector))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSummary))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxAsset))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorDetails))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxMigration))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationalUnit))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(UserMigrationWiz))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxStat))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ConversationLineItem))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TestEntityWrapper))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SampleCustomer))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TestEntity))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TestEntityVirtual))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TestRelatedEntity))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TestOtherRelatedEntity))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TestOtherEntity))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerDeviceManagementReport))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public abstract class Entity {
		private System.Guid idField;

		private bool isDeletedField;

		private AccessLevel accessLevelField;

		public System.Guid Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}

		public bool IsDeleted {
			get {
				return this.isDeletedField;
			}
			set {
				this.isDeletedField = value;
			}
		}

		public AccessLevel AccessLevel {
			get {
				return this.accessLevelField;
			}
			set {
				this.accessLevelField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class Asset : Entity {
		private System.Guid workgroupOrganizationIdField;

		private System.DateTime createdField;

		private System.DateTime updatedField;

		private int versionField;

		private string nameField;

		private long sizeField;

		private string mimeTypeField;

		private System.Guid createdByField;

		private System.Guid lastUpdatedByField;

		public System.Guid WorkgroupOrganizationId {
			get {
				return this.workgroupOrganizationIdField;
			}
			set {
				this.workgroupOrganizationIdField = value;
			}
		}

		public System.DateTime Created {
			get {
				return this.createdField;
			}
			set {
				this.createdField = value;
			}
		}

		public System.DateTime Updated {
			get {
				return this.updatedField;
			}
			set {
				this.updatedField = value;
			}
		}

		public int Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}

		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}

		public long Size {
			get {
				return this.sizeField;
			}
			set {
				this.sizeField = value;
			}
		}

		public string MimeType {
			get {
				return this.mimeTypeField;
			}
			set {
				this.mimeTypeField = value;
			}
		}

		public System.Guid CreatedBy {
			get {
				return this.createdByField;
			}
			set {
				this.createdByField = value;
			}
		}

		public System.Guid LastUpdatedBy {
			get {
				return this.lastUpdatedByField;
			}
			set {
				this.lastUpdatedByField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class AccessControl : Entity {
		private System.DateTime createdField;

		private System.DateTime updatedField;

		private int versionField;

		private System.Guid systemUserIdField;

		private System.Guid organizationIdField;

		private System.Guid securityIdField;

		private OrganizationType securityTypeField;

		private System.Guid workgroupIdField;

		private SystemUserRoles rolesField;

		private WorkgroupBillingStatus workgroupBillingStatusField;

		public System.DateTime Created {
			get {
				return this.createdField;
			}
			set {
				this.createdField = value;
			}
		}

		public System.DateTime Updated {
			get {
				return this.updatedField;
			}
			set {
				this.updatedField = value;
			}
		}

		public int Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}

		public System.Guid SystemUserId {
			get {
				return this.systemUserIdField;
			}
			set {
				this.systemUserIdField = value;
			}
		}

		public System.Guid OrganizationId {
			get {
				return this.organizationIdField;
			}
			set {
				this.organizationIdField = value;
			}
		}

		public System.Guid SecurityId {
			get {
				return this.securityIdField;
			}
			set {
				this.securityIdField = value;
			}
		}

		public OrganizationType SecurityType {
			get {
				return this.securityTypeField;
			}
			set {
				this.securityTypeField = value;
			}
		}

		public System.Guid WorkgroupId {
			get {
				return this.workgroupIdField;
			}
			set {
				this.workgroupIdField = value;
			}
		}

		public SystemUserRoles Roles {
			get {
				return this.rolesField;
			}
			set {
				this.rolesField = value;
			}
		}

		public WorkgroupBillingStatus WorkgroupBillingStatus {
			get {
				return this.workgroupBillingStatusField;
			}
			set {
				this.workgroupBillingStatusField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class AccountReset : Entity {
		private System.DateTime createdField;

		private System.DateTime updatedField;

		private int versionField;

		private string requestedEmailAddressField;

		private bool isVerifiedField;

		private string verificationCodeField;

		private System.Guid systemUserIdField;

		private System.Guid organizationIdField;

		private ServiceType serviceTypeField;

		private SystemUserRoles systemUserRolesField;

		public System.DateTime Created {
			get {
				return this.createdField;
			}
			set {
				this.createdField = value;
			}
		}

		public System.DateTime Updated {
			get {
				return this.updatedField;
			}
			set {
				this.updatedField = value;
			}
		}

		public int Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}

		public string RequestedEmailAddress {
			get {
				return this.requestedEmailAddressField;
			}
			set {
				this.requestedEmailAddressField = value;
			}
		}

		public bool IsVerified {
			get {
				return this.isVerifiedField;
			}
			set {
				this.isVerifiedField = value;
			}
		}

		public string VerificationCode {
			get {
				return this.verificationCodeField;
			}
			set {
				this.verificationCodeField = value;
			}
		}

		public System.Guid SystemUserId {
			get {
				return this.systemUserIdField;
			}
			set {
				this.systemUserIdField = value;
			}
		}

		public System.Guid OrganizationId {
			get {
				return this.organizationIdField;
			}
			set {
				this.organizationIdField = value;
			}
		}

		public ServiceType ServiceType {
			get {
				return this.serviceTypeField;
			}
			set {
				this.serviceTypeField = value;
			}
		}

		public SystemUserRoles SystemUserRoles {
			get {
				return this.systemUserRolesField;
			}
			set {
				this.systemUserRolesField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class ApplicationService : Entity {
		private System.DateTime createdField;

		private System.DateTime updatedField;

		private int versionField;

		private System.Guid systemUserIdField;

		private System.Guid organizationIdField;

		private ProductType typeField;

		private bool isActiveField;

		private ServiceStatistics statsXmlField;

		public System.DateTime Created {
			get {
				return this.createdField;
			}
			set {
				this.createdField = value;
			}
		}

		public System.DateTime Updated {
			get {
				return this.updatedField;
			}
			set {
				this.updatedField = value;
			}
		}

		public int Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}

		public System.Guid SystemUserId {
			get {
				return this.systemUserIdField;
			}
			set {
				this.systemUserIdField = value;
			}
		}

		public System.Guid OrganizationId {
			get {
				return this.organizationIdField;
			}
			set {
				this.organizationIdField = value;
			}
		}

		public ProductType Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}

		public bool IsActive {
			get {
				return this.isActiveField;
			}
			set {
				this.isActiveField = value;
			}
		}

		public ServiceStatistics StatsXml {
			get {
				return this.statsXmlField;
			}
			set {
				this.statsXmlField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class ServiceStatistics {
		private System.DateTime lastUpdatedField;

		private ServiceStatisticsItem[] statsField;

		public System.DateTime LastUpdated {
			get {
				return this.lastUpdatedField;
			}
			set {
				this.lastUpdatedField = value;
			}
		}

		public ServiceStatisticsItem[] Stats {
			get {
				return this.statsField;
			}
			set {
				this.statsField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class ServiceStatisticsItem {
		private string personaField;

		private ProjectStatisticsItem[] projectStatisticsField;

		public string Persona {
			get {
				return this.personaField;
			}
			set {
				this.personaField = value;
			}
		}

		public ProjectStatisticsItem[] ProjectStatistics {
			get {
				return this.projectStatisticsField;
			}
			set {
				this.projectStatisticsField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class ProjectStatisticsItem {
		private string keyField;

		private string valueField;

		public string Key {
			get {
				return this.keyField;
			}
			set {
				this.keyField = value;
			}
		}

		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class AuthorizationCode : Entity {
		private System.DateTime createdField;

		private System.DateTime updatedField;

		private int versionField;

		private string codeField;

		private string clientIdField;

		private string authenticationTicketField;

		public System.DateTime Created {
			get {
				return this.createdField;
			}
			set {
				this.createdField = value;
			}
		}

		public System.DateTime Updated {
			get {
				return this.updatedField;
			}
			set {
				this.updatedField = value;
			}
		}

		public int Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}

		public string Code {
			get {
				return this.codeField;
			}
			set {
				this.codeField = value;
			}
		}

		public string ClientId {
			get {
				return this.clientIdField;
			}
			set {
				this.clientIdField = value;
			}
		}

		public string AuthenticationTicket {
			get {
				return this.authenticationTicketField;
			}
			set {
				this.authenticationTicketField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class AutomationLog : Entity {
		private System.DateTime createdField;

		private System.DateTime updatedField;

		private int versionField;

		private string messageField;

		private System.Guid organizationIdField;

		private AutomationLogLevel logLevelField;

		private System.Guid taskInstanceIdField;

		private System.DateTime loggedAtField;

		public System.DateTime Created {
			get {
				return this.createdField;
			}
			set {
				this.createdField = value;
			}
		}

		public System.DateTime Updated {
			get {
				return this.updatedField;
			}
			set {
				this.updatedField = value;
			}
		}

		public int Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}

		public string Message {
			get {
				return this.messageField;
			}
			set {
				this.messageField = value;
			}
		}

		public System.Guid OrganizationId {
			get {
				return this.organizationIdField;
			}
			set {
				this.organizationIdField = value;
			}
		}

		public AutomationLogLevel LogLevel {
			get {
				return this.logLevelField;
			}
			set {
				this.logLevelField = value;
			}
		}

		public System.Guid TaskInstanceId {
			get {
				return this.taskInstanceIdField;
			}
			set {
				this.taskInstanceIdField = value;
			}
		}

		public System.DateTime LoggedAt {
			get {
				return this.loggedAtField;
			}
			set {
				this.loggedAtField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class ChartImage : Entity {
		private string imageKeyField;

		private byte[] dataField;

		public string ImageKey {
			get {
				return this.imageKeyField;
			}
			set {
				this.imageKeyField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
		public byte[] Data {
			get {
				return this.dataField;
			}
			set {
				this.dataField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class Customer : Entity {
		private System.DateTime createdField;

		private System.DateTime updatedField;

		private int versionField;

		private System.Guid systemUserIdField;

		private System.Guid organizationIdField;

		private string primaryDomainField;

		private string companyNameField;

		private string countryNameField;

		private string stateProvinceNameField;

		private string cityNameField;

		private Industries industryTypeField;

		private CustomerSizeRange companySizeBucketField;

		private string shortIdField;

		private bool isArchivedField;

		private CustomerSubscriptionRenewalPolicy customerSubscriptionRenewalPolicyField;

		private System.DateTime lastAccessedField;

		private bool isDefaultCustomerField;

		private bool isDemoCustomerField;

		private System.Guid workgroupIdField;

		public System.DateTime Created {
			get {
				return this.createdField;
			}
			set {
				this.createdField = value;
			}
		}

		public System.DateTime Updated {
			get {
				return this.updatedField;
			}
			set {
				this.updatedField = value;
			}
		}

		public int Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}

		public System.Guid SystemUserId {
			get {
				return this.systemUserIdField;
			}
			set {
				this.systemUserIdField = value;
			}
		}

		public System.Guid OrganizationId {
			get {
				return this.organizationIdField;
			}
			set {
				this.organizationIdField = value;
			}
		}

		public string PrimaryDomain {
			get {
				return this.primaryDomainField;
			}
			set {
				this.primaryDomainField = value;
			}
		}

		public string CompanyName {
			get {
				return this.companyNameField;
			}
			set {
				this.companyNameField = value;
			}
		}

		public string CountryName {
			get {
				return this.countryNameField;
			}
			set {
				this.countryNameField = value;
			}
		}

		public string StateProvinceName {
			get {
				return this.stateProvinceNameField;
			}
			set {
				this.stateProvinceNameField = value;
			}
		}

		public string CityName {
			get {
				return this.cityNameField;
			}
			set {
				this.cityNameField = value;
			}
		}

		public Industries IndustryType {
			get {
				return this.industryTypeField;
			}
			set {
				this.industryTypeField = value;
			}
		}

		public CustomerSizeRange CompanySizeBucket {
			get {
				return this.companySizeBucketField;
			}
			set {
				this.companySizeBucketField = value;
			}
		}

		public string ShortId {
			get {
				return this.shortIdField;
			}
			set {
				this.shortIdField = value;
			}
		}

		public bool IsArchived {
			get {
				return this.isArchivedField;
			}
			set {
				this.isArchivedField = value;
			}
		}

		public CustomerSubscriptionRenewalPolicy CustomerSubscriptionRenewalPolicy {
			get {
				return this.customerSubscriptionRenewalPolicyField;
			}
			set {
				this.customerSubscriptionRenewalPolicyField = value;
			}
		}

		public System.DateTime LastAccessed {
			get {
				return this.lastAccessedField;
			}
			set {
				this.lastAccessedField = value;
			}
		}

		public bool IsDefaultCustomer {
			get {
				return this.isDefaultCustomerField;
			}
			set {
				this.isDefaultCustomerField = value;
			}
		}

		public bool IsDemoCustomer {
			get {
				return this.isDemoCustomerField;
			}
			set {
				this.isDemoCustomerField = value;
			}
		}

		public System.Guid WorkgroupId {
			get {
				return this.workgroupIdField;
			}
			set {
				this.workgroupIdField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/smtplogic/1")]
	public class CustomerAsset : Entity {
		private System.DateTime createdField;

		private System.DateTime updatedField;

		private int versionField;

		private System.Guid organizationIdField;

		private CustomerAssetType typeField;

		private string dataField;

		public System.DateTime Created {
			get {
				return this.createdField;
			}
			set {
				this.createdField = value;
			}
		}

		public System.DateTime Updated {
			get {
				return this.updatedField;
			}
			set {
				this.updatedField = value;
			}
		}

		public int Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}

		public System.Guid OrganizationId {
			get {
				return this.organizationIdField;
			}
			set {
				this.organizationIdField = value;
			}
		}

		public CustomerAssetType Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}

		public string Data {
			get {
				return this.dataField;
			}
			set {
				this.dataField = value;
			}
		}
	}
}
