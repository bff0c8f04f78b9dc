using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace ManagementProxy.ManagementService
{
    /// <remarks/>
    [Serializable]
    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlType(Namespace = "http://welsadex.com/jalvazo/1")]
    public enum SqlFieldType
    {
        Enum,
        Guid,
        String,
        Bool,
        Int,
        Long,
        Double,
        Decimal,
        DateTime,
        Xml,
        Binary,
        RowVersion,
        NVarChar450,
        AutoIncrement,
        NVarChar256,
        NVarChar128,
        SqlVariant,
    }
}
