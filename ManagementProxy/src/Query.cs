/*
 * Defines the XML-serializable parts of a query and the SOAP headers sent with a call. Filter and
 * Order share PrefixableClause, so each names its target through PropertyName. A Condition groups
 * Filter objects, and BaseRetrieveRequest in Requests.cs takes one Condition plus an Order array.
 * The XmlInclude attributes let the serializer handle subclasses wherever a base type is declared.
 */
namespace ManagementProxy.ManagementService {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    [XmlInclude(typeof(Filter))]
    [XmlInclude(typeof(PropertyFilter))]
    [XmlInclude(typeof(Order))]
    public abstract partial class PrefixableClause {
        public string PropertyName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    [XmlInclude(typeof(PropertyFilter))]
    public partial class Filter : PrefixableClause {
        public ComparisonOperator ComparisonOperator { get; set; }
        /// <summary>
        /// Typed as object, so the serializer writes an xsi:type next to the value and can only
        /// handle types it already knows, such as primitives.
        /// </summary>
        public object Value { get; set; }
        public object[] Values { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class Condition {
        public bool IsOrCondition { get; set; }
        public Filter[] Filters { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class Order : PrefixableClause {
        public bool IsAscending { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TaskFilter {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    [XmlInclude(typeof(ValueString))]
    public abstract partial class ValueBase {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ValueString : ValueBase {
        public string Value { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ComparisonOperator {
        Equals,
        DoesNotEqual,
        Contains,
        Like,
        NotLike,
        GreaterThan,
        GreaterThanEqualTo,
        LessThan,
        LessThanEqualTo,
        /// <summary>
        /// Equal is an alias with the same value as Equals (0), so the two names cannot be told
        /// apart once stored. Equals is also what a new Filter holds until ComparisonOperator is
        /// set.
        /// </summary>
        Equal = Equals,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum JoinType {
        Inner,
        Left,
        Cross,
        Include,
        /// <summary>
        /// The last five names are aliases: Default, InnerJoin and INNER all equal Inner (0), and
        /// LeftOuter and LeftOuterJoin equal Left (1). A switch with cases for two spellings of one
        /// value will not compile.
        /// </summary>
        Default = Inner,
        InnerJoin = Inner,
        INNER = Inner,
        LeftOuter = Left,
        LeftOuterJoin = Left,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    [XmlRoot(Namespace="http://welsadex.com/jalvazo/1", IsNullable=false)]
    public partial class GeneratedByInformationHeader : System.Web.Services.Protocols.SoapHeader {
        /// <summary>
        /// XmlAnyAttribute collects the attributes this header does not declare when it is read,
        /// and writes them again when it is serialized, so they survive a round trip.
        /// </summary>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    [XmlRoot(Namespace="http://welsadex.com/jalvazo/1", IsNullable=false)]
    public partial class RequestOptionsHeader : System.Web.Services.Protocols.SoapHeader {
        public bool ShouldUnmaskProperties { get; set; }
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    [XmlRoot(Namespace="http://welsadex.com/jalvazo/1", IsNullable=false)]
    public partial class RequestOriginHeader : System.Web.Services.Protocols.SoapHeader {
        public string Origin { get; set; }
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }
}
