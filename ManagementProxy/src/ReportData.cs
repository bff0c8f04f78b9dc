namespace ManagementProxy.ManagementService
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/smtplogic/1")]
public class ReportData : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private System.Guid reportInstanceIdField;
        
        private System.Guid customerIdField;
        
        private System.DateTime aggregatedOnField;
        
        private SqlVariantBase key1Field;
        
        private SqlVariantBase key2Field;
        
        private SqlVariantBase key3Field;
        
        private SqlVariantBase key4Field;
        
        private SqlVariantBase key5Field;
        
        private SqlVariantBase key6Field;
        
        private SqlVariantBase key7Field;
        
        private SqlVariantBase key8Field;
        
        private SqlVariantBase key9Field;
        
        private SqlVariantBase key10Field;
        
        private SqlVariantBase data1Field;
        
        private SqlVariantBase data2Field;
        
        private SqlVariantBase data3Field;
        
        private SqlVariantBase data4Field;
        
        private SqlVariantBase data5Field;
        
        private SqlVariantBase data6Field;
        
        private SqlVariantBase data7Field;
        
        private SqlVariantBase data8Field;
        
        private SqlVariantBase data9Field;
        
        private SqlVariantBase data10Field;
        
        private SqlVariantBase data11Field;
        
        private SqlVariantBase data12Field;
        
        private SqlVariantBase data13Field;
        
        private SqlVariantBase data14Field;
        
        private SqlVariantBase data15Field;
        
        private SqlVariantBase data16Field;
        
        private SqlVariantBase data17Field;
        
        private SqlVariantBase data18Field;
        
        private SqlVariantBase data19Field;
        
        private SqlVariantBase data20Field;
        
        private SqlVariantBase data21Field;
        
        private SqlVariantBase data22Field;
        
        private SqlVariantBase data23Field;
        
        private SqlVariantBase data24Field;
        
        private SqlVariantBase data25Field;
        
        private SqlVariantBase data26Field;
        
        private SqlVariantBase data27Field;
        
        private SqlVariantBase data28Field;
        
        private SqlVariantBase data29Field;
        
        private SqlVariantBase data30Field;
        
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
        
        public System.Guid WorkgroupOrganizationId {
            get {
                return this.workgroupOrganizationIdField;
            }
            set {
                this.workgroupOrganizationIdField = value;
            }
        }
        
        public System.Guid ReportInstanceId {
            get {
                return this.reportInstanceIdField;
            }
            set {
                this.reportInstanceIdField = value;
            }
        }
        
        public System.Guid CustomerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
        
        public System.DateTime AggregatedOn {
            get {
                return this.aggregatedOnField;
            }
            set {
                this.aggregatedOnField = value;
            }
        }
        
        public SqlVariantBase Key1 {
            get {
                return this.key1Field;
            }
            set {
                this.key1Field = value;
            }
        }
        
        public SqlVariantBase Key2 {
            get {
                return this.key2Field;
            }
            set {
                this.key2Field = value;
            }
        }
        
        public SqlVariantBase Key3 {
            get {
                return this.key3Field;
            }
            set {
                this.key3Field = value;
            }
        }
        
        public SqlVariantBase Key4 {
            get {
                return this.key4Field;
            }
            set {
                this.key4Field = value;
            }
        }
        
        public SqlVariantBase Key5 {
            get {
                return this.key5Field;
            }
            set {
                this.key5Field = value;
            }
        }
        
        public SqlVariantBase Key6 {
            get {
                return this.key6Field;
            }
            set {
                this.key6Field = value;
            }
        }
        
        public SqlVariantBase Key7 {
            get {
                return this.key7Field;
            }
            set {
                this.key7Field = value;
            }
        }
        
        public SqlVariantBase Key8 {
            get {
                return this.key8Field;
            }
            set {
                this.key8Field = value;
            }
        }
        
        public SqlVariantBase Key9 {
            get {
                return this.key9Field;
            }
            set {
                this.key9Field = value;
            }
        }
        
        public SqlVariantBase Key10 {
            get {
                return this.key10Field;
            }
            set {
                this.key10Field = value;
            }
        }
        
        public SqlVariantBase Data1 {
            get {
                return this.data1Field;
            }
            set {
                this.data1Field = value;
            }
        }
        
        public SqlVariantBase Data2 {
            get {
                return this.data2Field;
            }
            set {
                this.data2Field = value;
            }
        }
        
        public SqlVariantBase Data3 {
            get {
                return this.data3Field;
            }
            set {
                this.data3Field = value;
            }
        }
        
        public SqlVariantBase Data4 {
            get {
                return this.data4Field;
            }
            set {
                this.data4Field = value;
            }
        }
        
        public SqlVariantBase Data5 {
            get {
                return this.data5Field;
            }
            set {
                this.data5Field = value;
            }
        }
        
        public SqlVariantBase Data6 {
            get {
                return this.data6Field;
            }
            set {
                this.data6Field = value;
            }
        }
        
        public SqlVariantBase Data7 {
            get {
                return this.data7Field;
            }
            set {
                this.data7Field = value;
            }
        }
        
        public SqlVariantBase Data8 {
            get {
                return this.data8Field;
            }
            set {
                this.data8Field = value;
            }
        }
        
        public SqlVariantBase Data9 {
            get {
                return this.data9Field;
            }
            set {
                this.data9Field = value;
            }
        }
        
        public SqlVariantBase Data10 {
            get {
                return this.data10Field;
            }
            set {
                this.data10Field = value;
            }
        }
        
        public SqlVariantBase Data11 {
            get {
                return this.data11Field;
            }
            set {
                this.data11Field = value;
            }
        }
        
        public SqlVariantBase Data12 {
            get {
                return this.data12Field;
            }
            set {
                this.data12Field = value;
            }
        }
        
        public SqlVariantBase Data13 {
            get {
                return this.data13Field;
            }
            set {
                this.data13Field = value;
            }
        }
        
        public SqlVariantBase Data14 {
            get {
                return this.data14Field;
            }
            set {
                this.data14Field = value;
            }
        }
        
        public SqlVariantBase Data15 {
            get {
                return this.data15Field;
            }
            set {
                this.data15Field = value;
            }
        }
        
        public SqlVariantBase Data16 {
            get {
                return this.data16Field;
            }
            set {
                this.data16Field = value;
            }
        }
        
        public SqlVariantBase Data17 {
            get {
                return this.data17Field;
            }
            set {
                this.data17Field = value;
            }
        }
        
        public SqlVariantBase Data18 {
            get {
                return this.data18Field;
            }
            set {
                this.data18Field = value;
            }
        }
        
        public SqlVariantBase Data19 {
            get {
                return this.data19Field;
            }
            set {
                this.data19Field = value;
            }
        }
        
        public SqlVariantBase Data20 {
            get {
                return this.data20Field;
            }
            set {
                this.data20Field = value;
            }
        }
        
        public SqlVariantBase Data21 {
            get {
                return this.data21Field;
            }
            set {
                this.data21Field = value;
            }
        }
        
        public SqlVariantBase Data22 {
            get {
                return this.data22Field;
            }
            set {
                this.data22Field = value;
            }
        }
        
        public SqlVariantBase Data23 {
            get {
                return this.data23Field;
            }
            set {
                this.data23Field = value;
            }
        }
        
        public SqlVariantBase Data24 {
            get {
                return this.data24Field;
            }
            set {
                this.data24Field = value;
            }
        }
        
        public SqlVariantBase Data25 {
            get {
                return this.data25Field;
            }
            set {
                this.data25Field = value;
            }
        }
        
        public SqlVariantBase Data26 {
            get {
                return this.data26Field;
            }
            set {
                this.data26Field = value;
            }
        }
        
        public SqlVariantBase Data27 {
            get {
                return this.data27Field;
            }
            set {
                this.data27Field = value;
            }
        }
        
        public SqlVariantBase Data28 {
            get {
                return this.data28Field;
            }
            set {
                this.data28Field = value;
            }
        }
        
        public SqlVariantBase Data29 {
            get {
                return this.data29Field;
            }
            set {
                this.data29Field = value;
            }
        }
        
        public SqlVariantBase Data30 {
            get {
                return this.data30Field;
            }
            set {
                this.data30Field = value;
            }
        }
    }
}
