using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ManagementProxy.ManagementService {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TestEntity : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private TestEnum enumPropertyField;
        
        private System.Nullable<TestEnum> enumNullablePropertyField;
        
        private TestEnum enumDefaultPropertyField;
        
        private TestFlagsEnum flagsEnumPropertyField;

        private System.Guid guidPropertyField;
        
        private System.Nullable<System.Guid> guidNullablePropertyField;
        
        private string textPropertyField;
        
        private bool boolPropertyField;
        
        private int intPropertyField;
        
        private int intDefaultPropertyField;
        
        private System.Nullable<int> intNullablePropertyField;
        
        private System.Nullable<int> intNullableDefaultPropertyField;
        
        private long longPropertyField;
        
        private double doublePropertyField;
        
        private System.DateTime dateTimePropertyField;
        
        private System.DateTime dateTimeDefaultPropertyField;
        
        private System.Nullable<System.DateTime> dateTimeNullablePropertyField;
        
        private decimal decimalPropertyField;
        
        private string validateTextPropertyField;
        
        private string bulkValidateTextPropertyField;
        
        private byte[] binaryPropertyField;
        
        private SqlVariantBase sqlVariantPropertyField;

        private System.Guid otherIdField;
        
        private string[] keywordsField;

        private int explodedIntField;
        private TestPolymorphicObject polymorphicPropertyField;

        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
            }
        }
        
        /// <remarks/>
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public TestEnum EnumProperty {
            get {
                return this.enumPropertyField;
            }
            set {
                this.enumPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TestEnum> EnumNullableProperty {
            get {
                return this.enumNullablePropertyField;
            }
            set {
                this.enumNullablePropertyField = value;
            }
        }
        
        /// <remarks/>
        public TestEnum EnumDefaultProperty {
            get {
                return this.enumDefaultPropertyField;
            }
            set {
                this.enumDefaultPropertyField = value;
            }
        }
        
        /// <remarks/>
        public TestFlagsEnum FlagsEnumProperty {
            get {
                return this.flagsEnumPropertyField;
            }
            set {
                this.flagsEnumPropertyField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid GuidProperty {
            get {
                return this.guidPropertyField;
            }
            set {
                this.guidPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> GuidNullableProperty {
            get {
                return this.guidNullablePropertyField;
            }
            set {
                this.guidNullablePropertyField = value;
            }
        }
        
        /// <remarks/>
        public string TextProperty {
            get {
                return this.textPropertyField;
            }
            set {
                this.textPropertyField = value;
            }
        }
        
        /// <remarks/>
        public bool BoolProperty {
            get {
                return this.boolPropertyField;
            }
            set {
                this.boolPropertyField = value;
            }
        }
        
        /// <remarks/>
        public int IntProperty {
            get {
                return this.intPropertyField;
            }
            set {
                this.intPropertyField = value;
            }
        }
        
        /// <remarks/>
        public int IntDefaultProperty {
            get {
                return this.intDefaultPropertyField;
            }
            set {
                this.intDefaultPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IntNullableProperty {
            get {
                return this.intNullablePropertyField;
            }
            set {
                this.intNullablePropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IntNullableDefaultProperty {
            get {
                return this.intNullableDefaultPropertyField;
            }
            set {
                this.intNullableDefaultPropertyField = value;
            }
        }
        
        /// <remarks/>
        public long LongProperty {
            get {
                return this.longPropertyField;
            }
            set {
                this.longPropertyField = value;
            }
        }
        
        /// <remarks/>
        public double DoubleProperty {
            get {
                return this.doublePropertyField;
            }
            set {
                this.doublePropertyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateTimeProperty {
            get {
                return this.dateTimePropertyField;
            }
            set {
                this.dateTimePropertyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateTimeDefaultProperty {
            get {
                return this.dateTimeDefaultPropertyField;
            }
            set {
                this.dateTimeDefaultPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateTimeNullableProperty {
            get {
                return this.dateTimeNullablePropertyField;
            }
            set {
                this.dateTimeNullablePropertyField = value;
            }
        }
        
        /// <remarks/>
        public decimal DecimalProperty {
            get {
                return this.decimalPropertyField;
            }
            set {
                this.decimalPropertyField = value;
            }
        }
        
        /// <remarks/>
        public string ValidateTextProperty {
            get {
                return this.validateTextPropertyField;
            }
            set {
                this.validateTextPropertyField = value;
            }
        }
        
        /// <remarks/>
        public string BulkValidateTextProperty {
            get {
                return this.bulkValidateTextPropertyField;
            }
            set {
                this.bulkValidateTextPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] BinaryProperty {
            get {
                return this.binaryPropertyField;
            }
            set {
                this.binaryPropertyField = value;
            }
        }
        
        /// <remarks/>
        public SqlVariantBase SqlVariantProperty {
            get {
                return this.sqlVariantPropertyField;
            }
            set {
                this.sqlVariantPropertyField = value;
            }
        }

        /// <remarks/>
        public System.Guid OtherId {
            get {
                return this.otherIdField;
            }
            set {
                this.otherIdField = value;
            }
        }
        
        /// <remarks/>
        public string[] Keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
            }
        }

        /// <remarks/>
        public int ExplodedInt {
            get {
                return this.explodedIntField;
            }
            set {
                this.explodedIntField = value;
            }
        }
        
        /// <remarks/>
        public TestPolymorphicObject PolymorphicProperty {
            get {
                return this.polymorphicPropertyField;
            }
            set {
                this.polymorphicPropertyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TestPolymorphicObject {
        
        private string stringValueField;
        
        /// <remarks/>
        public string StringValue {
            get {
                return this.stringValueField;
            }
            set {
                this.stringValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TestEntityVirtual : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;

        private System.Guid guidPropertyField;

        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
            }
        }
        
        /// <remarks/>
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        /// <remarks/>
        public System.Guid GuidProperty {
            get {
                return this.guidPropertyField;
            }
            set {
                this.guidPropertyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TestRelatedEntity : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private TestEnum enumPropertyField;
        
        private System.Guid guidPropertyField;
        
        private string textPropertyField;
        
        private bool boolPropertyField;
        
        private int intPropertyField;
        
        private long longPropertyField;
        
        private double doublePropertyField;
        
        private System.DateTime dateTimePropertyField;
        
        private decimal decimalPropertyField;
        
        private System.Nullable<decimal> decimalNullablePropertyField;
        
        private byte[] binaryPropertyField;

        private System.Guid testEntityIdField;
        
        private System.Guid testOtherEntityIdField;
        
        private System.Guid filterIdField;
        
        private EnumToSQLTestEnum enumToSQLTestEnumField;
        
        private EnumToSQLTestEnum enumToSQLTestEnumDuplicateField;
        
        private FlagsEnum flagsEnumField;
        
        private System.Nullable<int> intNullablePropertyField;

        private System.Guid testOtherRelatedEntityIdField;

        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
            }
        }
        
        /// <remarks/>
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public TestEnum EnumProperty {
            get {
                return this.enumPropertyField;
            }
            set {
                this.enumPropertyField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid GuidProperty {
            get {
                return this.guidPropertyField;
            }
            set {
                this.guidPropertyField = value;
            }
        }
        
        /// <remarks/>
        public string TextProperty {
            get {
                return this.textPropertyField;
            }
            set {
                this.textPropertyField = value;
            }
        }
        
        /// <remarks/>
        public bool BoolProperty {
            get {
                return this.boolPropertyField;
            }
            set {
                this.boolPropertyField = value;
            }
        }
        
        /// <remarks/>
        public int IntProperty {
            get {
                return this.intPropertyField;
            }
            set {
                this.intPropertyField = value;
            }
        }
        
        /// <remarks/>
        public long LongProperty {
            get {
                return this.longPropertyField;
            }
            set {
                this.longPropertyField = value;
            }
        }
        
        /// <remarks/>
        public double DoubleProperty {
            get {
                return this.doublePropertyField;
            }
            set {
                this.doublePropertyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateTimeProperty {
            get {
                return this.dateTimePropertyField;
            }
            set {
                this.dateTimePropertyField = value;
            }
        }
        
        /// <remarks/>
        public decimal DecimalProperty {
            get {
                return this.decimalPropertyField;
            }
            set {
                this.decimalPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DecimalNullableProperty {
            get {
                return this.decimalNullablePropertyField;
            }
            set {
                this.decimalNullablePropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] BinaryProperty {
            get {
                return this.binaryPropertyField;
            }
            set {
                this.binaryPropertyField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid TestEntityId {
            get {
                return this.testEntityIdField;
            }
            set {
                this.testEntityIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid TestOtherEntityId {
            get {
                return this.testOtherEntityIdField;
            }
            set {
                this.testOtherEntityIdField = value;
            }
        }

        /// <remarks/>
        public System.Guid FilterId {
            get {
                return this.filterIdField;
            }
            set {
                this.filterIdField = value;
            }
        }

        /// <remarks/>
        public EnumToSQLTestEnum EnumToSQLTestEnum {
            get {
                return this.enumToSQLTestEnumField;
            }
            set {
                this.enumToSQLTestEnumField = value;
            }
        }
        
        /// <remarks/>
        public EnumToSQLTestEnum EnumToSQLTestEnumDuplicate {
            get {
                return this.enumToSQLTestEnumDuplicateField;
            }
            set {
                this.enumToSQLTestEnumDuplicateField = value;
            }
        }
        
        /// <remarks/>
        public FlagsEnum FlagsEnum {
            get {
                return this.flagsEnumField;
            }
            set {
                this.flagsEnumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IntNullableProperty {
            get {
                return this.intNullablePropertyField;
            }
            set {
                this.intNullablePropertyField = value;
            }
        }

        /// <remarks/>
        public System.Guid TestOtherRelatedEntityId {
            get {
                return this.testOtherRelatedEntityIdField;
            }
            set {
                this.testOtherRelatedEntityIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TestOtherRelatedEntity : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid guidPropertyField;
        
        private int intPropertyField;
        
        private string textPropertyField;

        private System.Guid otherTestEntityIdField;
        
        private System.Guid filterIdField;
        
        private System.Nullable<int> intNullablePropertyField;
        
        private string referenceEntityTypeField;

        private System.Guid referenceEntityIdField;

        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
            }
        }
        
        /// <remarks/>
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid GuidProperty {
            get {
                return this.guidPropertyField;
            }
            set {
                this.guidPropertyField = value;
            }
        }
        
        /// <remarks/>
        public int IntProperty {
            get {
                return this.intPropertyField;
            }
            set {
                this.intPropertyField = value;
            }
        }
        
        /// <remarks/>
        public string TextProperty {
            get {
                return this.textPropertyField;
            }
            set {
                this.textPropertyField = value;
            }
        }

        /// <remarks/>
        public System.Guid OtherTestEntityId {
            get {
                return this.otherTestEntityIdField;
            }
            set {
                this.otherTestEntityIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid FilterId {
            get {
                return this.filterIdField;
            }
            set {
                this.filterIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IntNullableProperty {
            get {
                return this.intNullablePropertyField;
            }
            set {
                this.intNullablePropertyField = value;
            }
        }
        
        /// <remarks/>
        public string ReferenceEntityType {
            get {
                return this.referenceEntityTypeField;
            }
            set {
                this.referenceEntityTypeField = value;
            }
        }

        /// <remarks/>
        public System.Guid ReferenceEntityId {
            get {
                return this.referenceEntityIdField;
            }
            set {
                this.referenceEntityIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TestOtherEntity : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private int intPropertyField;
        
        private System.Nullable<int> intNullablePropertyField;

        private int securityPropertyField;

        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
            }
        }
        
        /// <remarks/>
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public int IntProperty {
            get {
                return this.intPropertyField;
            }
            set {
                this.intPropertyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IntNullableProperty {
            get {
                return this.intNullablePropertyField;
            }
            set {
                this.intNullablePropertyField = value;
            }
        }
        
        /// <remarks/>
        public int SecurityProperty {
            get {
                return this.securityPropertyField;
            }
            set {
                this.securityPropertyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class CustomerDeviceManagementReport : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Nullable<System.DateTime> expiresField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private System.Guid endUserIdField;
        
        private System.Guid deviceIdField;
        
        private DeviceManagementReportType reportTypeField;
        
        private DeviceManagementComponent componentField;
        
        private string componentVersionField;
        
        private int errorCodeField;
        
        private string errorMessageField;

        private string reportMesssageField;

        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
            }
        }
        
        /// <remarks/>
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Expires {
            get {
                return this.expiresField;
            }
            set {
                this.expiresField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid EndUserId {
            get {
                return this.endUserIdField;
            }
            set {
                this.endUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementReportType ReportType {
            get {
                return this.reportTypeField;
            }
            set {
                this.reportTypeField = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementComponent Component {
            get {
                return this.componentField;
            }
            set {
                this.componentField = value;
            }
        }
        
        /// <remarks/>
        public string ComponentVersion {
            get {
                return this.componentVersionField;
            }
            set {
                this.componentVersionField = value;
            }
        }
        
        /// <remarks/>
        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        /// <remarks/>
        public string ReportMesssage {
            get {
                return this.reportMesssageField;
            }
            set {
                this.reportMesssageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class OfferingAdvancedSettings {
        
        private bool shouldChainValidationTasksField;
        
        /// <remarks/>
        public bool ShouldChainValidationTasks {
            get {
                return this.shouldChainValidationTasksField;
            }
            set {
                this.shouldChainValidationTasksField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class CheckWorkgroupAgentCountStatusResponse : Response {
        
        private bool isWorkgroupAgentCountStatusOkayField;
        
        /// <remarks/>
        public bool IsWorkgroupAgentCountStatusOkay {
            get {
                return this.isWorkgroupAgentCountStatusOkayField;
            }
            set {
                this.isWorkgroupAgentCountStatusOkayField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConditionalDeleteResponse))]
    public partial class DeleteResponse : Response {
        
        private int deletedRecordCountField;
        
        private ProcessingError[] processingErrorsField;
        
        /// <remarks/>
        public int DeletedRecordCount {
            get {
                return this.deletedRecordCountField;
            }
            set {
                this.deletedRecordCountField = value;
            }
        }
        
        /// <remarks/>
        public ProcessingError[] ProcessingErrors {
            get {
                return this.processingErrorsField;
            }
            set {
                this.processingErrorsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ProcessingError {
        
        private Entity entityField;
        
        private EntityTarget entityTargetField;
        
        private ErrorCode errorCodeField;
        
        private string propertyField;
        
        private object valueField;
        
        private string[] additionalPropertiesField;
        
        private object[] additionalValuesField;

        private string messageField;

        /// <remarks/>
        public Entity Entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        /// <remarks/>
        public EntityTarget EntityTarget {
            get {
                return this.entityTargetField;
            }
            set {
                this.entityTargetField = value;
            }
        }
        
        /// <remarks/>
        public ErrorCode ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        /// <remarks/>
        public object Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        public string[] AdditionalProperties {
            get {
                return this.additionalPropertiesField;
            }
            set {
                this.additionalPropertiesField = value;
            }
        }
        
        /// <remarks/>
        public object[] AdditionalValues {
            get {
                return this.additionalValuesField;
            }
            set {
                this.additionalValuesField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class EntityTarget {
        
        private string entityNameField;
        
        private System.Guid idField;
        
        /// <remarks/>
        public string EntityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ConditionalDeleteResponse : DeleteResponse {
        
        private Entity[] entitiesField;
        
        /// <remarks/>
        public Entity[] Entities {
            get {
                return this.entitiesField;
            }
            set {
                this.entitiesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class CreateResponse : Response {
        
        private Entity[] entitiesField;
        
        private ProcessingError[] processingErrorsField;
        
        /// <remarks/>
        public Entity[] Entities {
            get {
                return this.entitiesField;
            }
            set {
                this.entitiesField = value;
            }
        }
        
        /// <remarks/>
        public ProcessingError[] ProcessingErrors {
            get {
                return this.processingErrorsField;
            }
            set {
                this.processingErrorsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class CreateRecurringBillingQuoteResponse : Response {
        
        private Quote quoteField;

        private bool wasCreatedField;

        /// <remarks/>
        public Quote Quote {
            get {
                return this.quoteField;
            }
            set {
                this.quoteField = value;
            }
        }
        
        /// <remarks/>
        public bool WasCreated {
            get {
                return this.wasCreatedField;
            }
            set {
                this.wasCreatedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class CreateTaskOutputResponse : Response {
        
        private TaskVariableData[] taskVariableDataField;

        /// <remarks/>
        public TaskVariableData[] TaskVariableData {
            get {
                return this.taskVariableDataField;
            }
            set {
                this.taskVariableDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TaskVariableData {
        
        private TaskVariable taskVariableField;
        
        private Entity[] entityDataField;
        
        private System.Guid[] entityIdsField;

        private string[] propertyDataField;

        /// <remarks/>
        public TaskVariable TaskVariable {
            get {
                return this.taskVariableField;
            }
            set {
                this.taskVariableField = value;
            }
        }
        
        /// <remarks/>
        public Entity[] EntityData {
            get {
                return this.entityDataField;
            }
            set {
                this.entityDataField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid[] EntityIds {
            get {
                return this.entityIdsField;
            }
            set {
                this.entityIdsField = value;
            }
        }
        
        /// <remarks/>
        public string[] PropertyData {
            get {
                return this.propertyDataField;
            }
            set {
                this.propertyDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class CreateTemplateResponse : Response {
        
        private OfferingMetadata offeringMetadataField;

        /// <remarks/>
        public OfferingMetadata OfferingMetadata {
            get {
                return this.offeringMetadataField;
            }
            set {
                this.offeringMetadataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class CustomerResourceCreateAndBindResponse : Response {
        
        private Entity[] customerResourceDetailsField;
        
        private CustomerResourceLink[] customerResourceLinksField;
        
        /// <remarks/>
        public Entity[] CustomerResourceDetails {
            get {
                return this.customerResourceDetailsField;
            }
            set {
                this.customerResourceDetailsField = value;
            }
        }
        
        /// <remarks/>
        public CustomerResourceLink[] CustomerResourceLinks {
            get {
                return this.customerResourceLinksField;
            }
            set {
                this.customerResourceLinksField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ExecuteActionResponse : Response {
        
        private Entity entityField;

        /// <remarks/>
        public Entity Entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ExecuteSqlResponse : Response {
        
        private string resultField;
        
        /// <remarks/>
        public string Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ExportOfferingMetadataResponse : Response {
        
        private byte[] exportedOfferingMetadataField;

        private string suggestedFileNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ExportedOfferingMetadata {
            get {
                return this.exportedOfferingMetadataField;
            }
            set {
                this.exportedOfferingMetadataField = value;
            }
        }
        
        /// <remarks/>
        public string SuggestedFileName {
            get {
                return this.suggestedFileNameField;
            }
            set {
                this.suggestedFileNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class FailureResponse : Response {
        
        private ProcessingError processingErrorField;
        
        /// <remarks/>
        public ProcessingError ProcessingError {
            get {
                return this.processingErrorField;
            }
            set {
                this.processingErrorField = value;
            }
        }
    }
}
