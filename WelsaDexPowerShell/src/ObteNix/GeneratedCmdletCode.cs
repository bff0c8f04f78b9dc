/*
 * Declares two enums used by the Get cmdlets' filter handling. GetCmdletFilterParameterValueType
 * is what RetrieveFiltersForParameter in MWBaseCmdLet switches on, after GetFilterValueType
 * returns a value. Only Single, Enum, ObjectArray and StringArray lead to a branch there.
 * GetCmdletParameterType names three parameter roles.
 */
using WelsaDex.Powershell.Cmdlets;
using WelsaDex.Powershell.Helper;
using MigrationProxy.WebApi;
using System;
using System.Management.Automation;

namespace ObteNix
{
    public enum GetCmdletParameterType
    {
        MainEntityFilter,
        MainEntitySortBy,
        DependentEntityFilter
    }

    /// <summary>
    /// Shape of a filter parameter's values. The Get cmdlets name it in many vocabularies (the
    /// members after StringArray), so RetrieveFiltersForParameter takes the branch from the shape
    /// of the values themselves (GetFilterValueType).
    /// </summary>
    public enum GetCmdletFilterParameterValueType
    {
        /// <summary>
        /// Default value 0. It has no branch in RetrieveFiltersForParameter, so returning it ends
        /// in that method's null assertion.
        /// </summary>
        None,
        /// <summary>
        /// Single, Enum, ObjectArray and StringArray lead to ProcessFilterParameter,
        /// ProcessEnumFilterParameter, ProcessFilterInParameter and ProcessFilterParameterArray
        /// respectively.
        /// </summary>
        Single,
        Enum,
        ObjectArray,
        StringArray,
        /// <summary>
        /// Members are numbered implicitly from 0 in declaration order, so inserting one shifts
        /// every later value; none of the members from here on has a case in
        /// RetrieveFiltersForParameter.
        /// </summary>
        Advanced, Alias, All, AlphaNumeric, Array, ArrayOfPrimitiveType, AsEnum, AsTypedLiteral,
        AsUntypedLiteral, AuxiliaryParameter, Basic, BasicType, Bool, Boolean, BooleanClass,
        BooleanFilter, BooleanSimple, BooleanString, BooleanType, ByType, ByValue, Class,
        Collection, Comparison, Complex, Custom, DateRangeValue, DateTime, DateTimeFilter,
        DateTimeRange, DateTimeString, DateTimeStringArray, DateTimeTextbox, DateTimeType,
        DateTimeUTCArray, DateTimeValueType, DateTimes, Default, DefaultValue, EntityType,
        EnumArray, EnumNormalFilter, EnumSimple, EnumString, EnumToEnum, EnumType, EnumValue,
        EnumValues, EnumerableValue, Enumeration, EnumerationValue, Enumerator, Equal, Equals,
        Exact, Explicit, Flag, FuzzyString, Generic, GenericIds, Guid, GuidValue, IEnumerableValue,
        IdOnly, Identifier, Ids, Implicit, ImplicitList, Int, Integer, Interval, IsCollection,
        IsDateTimeUtcType, IsEnumerationType, IsPrimitiveType, IsRange, IsSingle, ListOfValues,
        Literal, MultiRangeType, MultiSelect, MultipleInputValues, MultipleValueBacktick,
        MultipleValueNormal, MultipleValues, Normal, NormalFilter, Object, ObjectValueArrayType,
        Operator, Other, PSObject, PlainArray, Primitive, PropertyAsFilterComparisonStylePostfix,
        Queue, Range, RangeArray, RangeDateTime, RangeNormal, RangeValue, Simple, SimpleValue,
        SimpleValueOrArray, SingleAndMultiple, SingleInputValue, SingleOnly, SingleString,
        SingleTimeRangeValue, SingleValue, SingleValueAndCollection, SingleValueNormalNot,
        StartEndValue, String, StringRange, StringValue, StringValueArrayType, StringValueType,
        Switch, Textbox, TimeRange, TimeSimpleRange, TimeSpan, UserEnumType, Uuid, Value, ValueType,
        WelsaDexEnum
    }
}
