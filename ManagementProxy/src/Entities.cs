namespace ManagementProxy.ManagementService {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AccessLevel {
        ReadWrite,
        ReadOnly,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    [XmlInclude(typeof(BaseConfiguration))]
    public abstract partial class ServiceObject {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ExtendedProperty : Entity {
        public System.DateTime Created { get; set; }
        public System.DateTime Updated { get; set; }
        public int Version { get; set; }
        public System.Guid SystemUserId { get; set; }
        public string ReferenceEntityType { get; set; }
        public System.Guid ReferenceEntityId { get; set; }
        public string Name { get; set; }
        public ValueString Value { get; set; }
        public bool IsEncrypted { get; set; }
        public System.Guid WorkgroupOrganizationId { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GroupMembership : Entity {
        public System.DateTime Created { get; set; }
        public System.DateTime Updated { get; set; }
        public int Version { get; set; }
        public System.Guid SystemUserId { get; set; }
        public System.Guid OrganizationId { get; set; }
        public System.Guid GroupId { get; set; }
        public System.Guid EndUserId { get; set; }
        public string IdentityInGroup { get; set; }
        public string ExternalId { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class Organization : Entity {
        public System.DateTime Created { get; set; }
        public System.DateTime Updated { get; set; }
        public int Version { get; set; }
        public string Name { get; set; }
        public OrganizationType Type { get; set; }
        public string Location { get; set; }
        public int PurgePeriod { get; set; }
        public System.DateTime PurgeDate { get; set; }
        public OrganizationSettings OrganizationSettings { get; set; }
        public Condition ZoneCondition { get; set; }
        public bool IsProvisioned { get; set; }
        public string ShortName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class OrganizationSettings {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class OfferingMetadataToTaskMetadata : Entity {
        public System.DateTime Created { get; set; }
        public System.DateTime Updated { get; set; }
        public int Version { get; set; }
        public bool IsSystemAdded { get; set; }
        public System.Guid OfferingMetadataId { get; set; }
        public System.Guid TaskMetadataId { get; set; }
        public double TaskDefaultExecutionOrder { get; set; }
        public System.Guid ParentId { get; set; }
        public System.Guid LinkedTaskId { get; set; }
        public TaskVisibility Visibility { get; set; }
        public TaskVariableBinding[] Input { get; set; }
        public TaskVariableBinding[] Output { get; set; }
        public string KeyName { get; set; }
        public string Name { get; set; }
        public System.Guid AssignedToUserId { get; set; }
        public System.Guid AssignedToTeamId { get; set; }
        [XmlElement(IsNullable=true)]
        public bool? ShouldAutomaticallyStart { get; set; }
        [XmlElement(IsNullable=true)]
        public DateRepresentType? DueByType { get; set; }
        [XmlElement(IsNullable=true)]
        public System.DateTime? DueBy { get; set; }
        [XmlElement(IsNullable=true)]
        public int? DueByMinutesFromStart { get; set; }
        public ExecutionEnvironmentType ExecutionEnvironment { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TaskVariableBinding {
    }

    [XmlType(Namespace="http://service.example/smtplogic/1")]
    public partial class PerformTaskAction : BaseAction {
    }

    [XmlType(Namespace="http://vendor.example/service/1")]
    public partial class WirePayment : PaymentMethodBase {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ErrorTopic : Entity {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class Estimate : Entity {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ExchangeRate : Entity {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ExchangeRateHistory : Entity {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ExecutionProperty : Entity {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class Feature : Entity {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class FeatureFlag : Entity {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GeoLocationInfo : Entity {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GeoLocationInfoBuffer : Entity {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class KnowledgeBaseArticle : Entity {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class OemAccount : Entity {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class PostalAddress {
        
        private string nameField;
        
        private string careOfNameField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string suiteField;
        
        private string cityField;
        
        private string stateField;
        
        private string postalCodeField;
        
        private string countryField;
        
        private string telephoneField;
        
        private string emailAddressField;
        
        private AddressValidationStatus addressValidationStatusField;
        
        private string addressNumberField;
        
        private string postalCode5Field;
        
        private string postalCode4Field;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string CareOfName {
            get {
                return this.careOfNameField;
            }
            set {
                this.careOfNameField = value;
            }
        }
        
        /// <remarks/>
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public string Suite {
            get {
                return this.suiteField;
            }
            set {
                this.suiteField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string Telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }
        
        /// <remarks/>
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        /// <remarks/>
        public AddressValidationStatus AddressValidationStatus {
            get {
                return this.addressValidationStatusField;
            }
            set {
                this.addressValidationStatusField = value;
            }
        }
        
        /// <remarks/>
        public string AddressNumber {
            get {
                return this.addressNumberField;
            }
            set {
                this.addressNumberField = value;
            }
        }
        
        /// <remarks/>
        public string PostalCode5 {
            get {
                return this.postalCode5Field;
            }
            set {
                this.postalCode5Field = value;
            }
        }
        
        /// <remarks/>
        public string PostalCode4 {
            get {
                return this.postalCode4Field;
            }
            set {
                this.postalCode4Field = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AddressValidationStatus {
        
        /// <remarks/>
        Unvalidated,
        
        /// <remarks/>
        Validated,
        
        /// <remarks/>
        SkipAddressValidation,
    }
}
