namespace ManagementProxy.ManagementService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class TestEntityWrapper : EntityWrapper {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private TestEnum enumPropertyField;
        
        private bool boolPropertyField;
        
        private System.Nullable<System.DateTime> dateTimeNullablePropertyField;
        
        private System.Nullable<TestEnum> enumNullablePropertyField;
        
        private System.Nullable<int> intNullablePropertyField;
        
        private string validateTextPropertyField;

        private string bulkValidateTextPropertyField;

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
        
        public TestEnum EnumProperty {
            get {
                return this.enumPropertyField;
            }
            set {
                this.enumPropertyField = value;
            }
        }
        
        public bool BoolProperty {
            get {
                return this.boolPropertyField;
            }
            set {
                this.boolPropertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateTimeNullableProperty {
            get {
                return this.dateTimeNullablePropertyField;
            }
            set {
                this.dateTimeNullablePropertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TestEnum> EnumNullableProperty {
            get {
                return this.enumNullablePropertyField;
            }
            set {
                this.enumNullablePropertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IntNullableProperty {
            get {
                return this.intNullablePropertyField;
            }
            set {
                this.intNullablePropertyField = value;
            }
        }
        
        public string ValidateTextProperty {
            get {
                return this.validateTextPropertyField;
            }
            set {
                this.validateTextPropertyField = value;
            }
        }

        public string BulkValidateTextProperty {
            get {
                return this.bulkValidateTextPropertyField;
            }
            set {
                this.bulkValidateTextPropertyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class SampleCustomer : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string companyNameField;
        
        private bool isArchivedField;
        
        private System.DateTime lastAccessedField;
        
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
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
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
        
        public System.DateTime LastAccessed {
            get {
                return this.lastAccessedField;
            }
            set {
                this.lastAccessedField = value;
            }
        }
    }
}
