/*
 * Serves as the shared base for the BT cmdlets that query and change WelsaDex entities. It picks
 * the service URL from Environment or EndpointUrl. It turns typed parameter text such as "gt 5" or
 * "not ab*" into Filter objects, including join filters that follow a chain of related entities.
 * It runs paged RetrieveRequests and writes one DTO per entity to the pipeline, optionally with
 * the entity's extended properties. It also syncs edited extended properties back to the service
 * by creating, updating and deleting them in batches. The Ticket parameter drives both sides: its
 * OrganizationId decides whether a non-scoped ticket must be bound for reads, and per-organization
 * workgroup tickets for writes are cached on the instance.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using ManagementProxy.ManagementService;
    using System.Management.Automation;
    using WelsaDex.Api;
    using WelsaDex.PowerShellCore;
    using WelsaDex.PowerShell.DTOs.BT;
    using ObteNix;
    using System.Globalization;

    public abstract class BTBaseCmdLet : BaseCmdLet
    {
        /// <summary>
        /// Cache of workgroup-scoped tickets keyed by organization id. Only
        /// GetWorkgroupScopedTicket fills and reads it, so each organization costs one bind request
        /// for the life of the cmdlet instance, however many entity groups or sync calls use it.
        /// </summary>
        private Dictionary<Guid, Ticket> OrganizationIdToWorkgroupTicketDictionary = new Dictionary<Guid, Ticket>();

        // Misc constants
        protected const string EXTENDED_PROPERTY_ALIAS = "ExtendedProperty_Alias";

        // Parameter set names of BaseCmdLet.Environment and BaseCmdLet.EndpointUrl.
        public const string EnvironmentParameterSet = "Environment", URLParameterSet = "Url";
        /// <summary>
        /// These are only aliases: EnvironmentParameterSetName equals "Environment" and
        /// EnvironmentUrlParameterSetName equals "Url", the same strings as the two constants
        /// above.
        /// </summary>
        public const string EnvironmentParameterSetName = EnvironmentParameterSet, EnvironmentUrlParameterSetName = URLParameterSet;

        #region Commonly Used Parameters
        /// <summary>
        /// Required on every BT cmdlet. When its OrganizationId is not Guid.Empty, reads first get
        /// an unbound ticket from GetNonScopedTicket and add an explicit OrganizationId filter
        /// instead, while extended-property writes bind it to each entity's organization.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "WelsaDex ticket.")]
        public virtual Ticket Ticket { get; set; }

        /// <summary>
        /// Resolves the endpoint in this order: a non-blank Environment that is found in
        /// BTEndpointsDictionary, then a non-blank EndpointUrl when Environment is blank, then the
        /// "BT" entry of the dictionary as the default.
        /// </summary>
        public override string Url
        {
            get
            {
                // When Environment is blank, an explicit EndpointUrl wins; with neither set, the
                // request goes to the "BT" endpoint.
                if (string.IsNullOrWhiteSpace(Environment))
                {
                    if (!string.IsNullOrWhiteSpace(EndpointUrl))
                    {
                        return EndpointUrl;
                    }
                    else
                    {
                        return EnvironmentConstants.BTEndpointsDictionary["BT"];
                    }
                }
                string environmentUrl;
                // An Environment name that is not a key of BTEndpointsDictionary quietly falls
                // back to the "BT" endpoint rather than failing. EndpointUrl is ignored whenever
                // Environment is set.
                return EnvironmentConstants.BTEndpointsDictionary.TryGetValue(Environment, out environmentUrl) ? environmentUrl : EnvironmentConstants.BTEndpointsDictionary["BT"];
            }
        }

        /// <summary>
        /// The literal parameter set name matches EnvironmentParameterSet. ValidateSet limits the
        /// accepted names at binding time, and matching ignores case.
        /// </summary>
        [Parameter(Mandatory = false, ParameterSetName = "Environment", HelpMessage = "Specifies the endpoint to use.")]
        [ValidateSet("BT", "Beta", "Develop", "Release", "Test", "China", "Germany", "Alpha", "Today", "Sandbox-02", "Sandbox-03")]
        public override string Environment { get; set; }
        #endregion

        // Executes the given request and checks for error responses, 
        // if the request requires asynchronous notification it will send a notification pool request
        // until it gets a successful response and then return the async response.
        // Should be called instead of WriteObject
        protected virtual Response ExecuteRequest(Request request, bool? shouldUnmaskProperties = null)
        {
            // Every request from the helpers below goes through here, so it always targets the URL
            // resolved by the Url property above.
            return ExecuteRequest(Url, request, shouldUnmaskProperties);
        }

        #region Management APIs specific methods
        // Should only be used from the base of a GetCmdlet class to avoid naming conflicts.
        protected virtual Filter[] RetrieveFiltersForParameter(GetCmdletFilterParameterValueType parameterValueType, string propertyName, string propertyType, string parameterName, params object[] parameterValues)
        {
            // The filter shape follows GetFilterValueType(propertyType, parameterValues), not the
            // parameterValueType argument. If that result matches none of the four cases, filters
            // stays null and the assertion below rejects the call.
            Filter[] filters = null;

            switch (GetFilterValueType(propertyType, parameterValues))
            {
                case GetCmdletFilterParameterValueType.Single:
                    // SingleOrDefault throws InvalidOperationException when more than one value
                    // arrives. A value that is not a string becomes null through "as string", and
                    // ProcessFilterParameter then rejects it with the parameter's name in the
                    // message.
                    string parameterValue = parameterValues.SingleOrDefault() as string;
                    filters = new Filter[] { ProcessFilterParameter(propertyName, propertyType, parameterName, parameterValue) };
                    break;

                case GetCmdletFilterParameterValueType.Enum:
                    // Enum values are parsed against the enum type named by propertyType; two or
                    // more values become one Contains filter.
                    filters = new Filter[] { ProcessEnumFilterParameter(propertyName, propertyType, parameterName, parameterValues) };
                    break;

                case GetCmdletFilterParameterValueType.ObjectArray:
                    // The object values are passed through as they are, in one Contains filter
                    // that acts like a SQL IN list.
                    filters = new Filter[] { ProcessFilterInParameter(propertyName, propertyType, parameterName, parameterValues) };
                    break;

                case GetCmdletFilterParameterValueType.StringArray:
                    // Cast<string> throws InvalidCastException if any element is not a string.
                    // Each string is parsed on its own, with its own operator, into a separate
                    // filter.
                    filters = ProcessFilterParameterArray(propertyName, propertyType, parameterName, parameterValues.Cast<string>().ToArray());
                    break;
            }

            Errors.AssertNotNull(filters);

            return filters;
        }

        // A single string value takes the Single branch.
        protected virtual Filter[] RetrieveFiltersForParameter(GetCmdletFilterParameterValueType parameterValueType, string propertyName, string propertyType, string parameterName, string parameterValue)
        {
            // No type check happens on this path: the one string is parsed with its optional
            // operator prefix and wrapped in a one-element array.
            return new Filter[] { ProcessFilterParameter(propertyName, propertyType, parameterName, parameterValue) };
        }

        /// <summary>
        /// Parses text of the form "[operator ]value" into one Filter on propertyName. For example,
        /// "gt 5" for an Int32 property gives GreaterThan 5, "ab%" for a String gives Like "ab*",
        /// and "ne {guid}" for a Guid gives DoesNotEqual. Any text that cannot be parsed for the
        /// property type throws ArgumentException. That message names the parameter, not the value.
        /// </summary>
        protected virtual Filter ProcessFilterParameter(string propertyName, string propertyType, string parameterName, string parameterValue)
        {
            Errors.AssertNotNullNorEmpty(parameterName);
            Errors.AssertNotNullNorEmpty(propertyType);
            Errors.AssertNotNullNorEmpty(propertyName);
            Errors.AssertNotNull(parameterValue, String.Format("Value of null cannot be passed to the parameter: {0}.", parameterName));

            var output = new Filter
            {
                PropertyName = propertyName
            };

            // The null and not-null keywords are checked first, before any splitting, so they work
            // for every property type and produce Equals null or DoesNotEqual null.
            if (this.ParseIsNullOperator(parameterValue))
            {
                output.ComparisonOperator = ComparisonOperator.Equals;
                output.Value = null;
                return output;
            }

            if (this.ParseIsNotNullOperator(parameterValue))
            {
                output.ComparisonOperator = ComparisonOperator.DoesNotEqual;
                output.Value = null;
                return output;
            }

            // The split happens at the first space only. "gt 5" gives ["gt", "5"], "5" gives
            // ["5"], and "ab cd ef" gives ["ab", "cd ef"], so a value may itself contain spaces
            // once an operator precedes it.
            var valueContext = parameterValue.Split(new char[] { ' ' }, 2);
            // When there is one token it is the value; when there are two, the first is the
            // operator candidate and the second is the value.
            var paramIndex = valueContext.Length - 1;           // Index of the parameter value. If only a parameter, 0. Else, 1.
            var matched = true;


            switch (propertyType)
            {
                case "String":
                    // '%' is accepted as a SQL-style wildcard and normalised to '*', which is the
                    // marker used below to choose Like or NotLike.
                    valueContext[paramIndex] = valueContext[paramIndex].Replace('%', '*');

                    // The first word is matched exactly as typed, not lower-cased. For example,
                    // "not ab%" gives NotLike "ab*" and "eq x" gives Equals "x", but "NE x" is not
                    // recognised and falls to the literal branch.
                    if (paramIndex != 0 && ParseStringOperator(valueContext[0], parameterName, valueContext[paramIndex].Contains("*"), out ComparisonOperator compOp))
                    {
                        output.Value = valueContext[paramIndex];
                        output.ComparisonOperator = compOp;
                    }
                    // if no operator given, check for wildcard
                    else
                    {
                        // This rebuilds the value from the whole original text, so an unrecognised
                        // first word stays part of it: "hello world" gives Equals "hello world",
                        // and "new*" gives Like "new*".
                        var str = parameterValue.Replace('%', '*');
                        output.Value = str;
                        output.ComparisonOperator = str.Contains("*") ? ComparisonOperator.Like : ComparisonOperator.Equals;
                    }
                    break;

                case "Guid":
                    // A Guid allows only the equality operators. Anything else before the space,
                    // such as "gt", throws through ParseBinaryOperator.
                    if (2 == valueContext.Length)
                    {
                        output.ComparisonOperator = this.ParseBinaryOperator(valueContext[0].ToLower(), parameterName);
                    }
                    else
                    {
                        output.ComparisonOperator = ComparisonOperator.Equals;
                    }


                    // With two tokens only the second is parsed; with one, the whole text must be
                    // a Guid in a format that Guid.TryParse accepts.
                    if (!Guid.TryParse(valueContext[paramIndex], out var parseVal))
                    {
                        throw new ArgumentException("Unable to parse Guid from \"" + parameterName + "\"");
                    }
                    output.Value = parseVal;

                    break;

                case "Boolean":
                    // The same equality-only rule applies to Boolean. For example, "ne true" gives
                    // DoesNotEqual true.
                    if (2 == valueContext.Length)
                    {
                        output.ComparisonOperator = this.ParseBinaryOperator(valueContext[0].ToLower(), parameterName);
                    }
                    else
                    {
                        output.ComparisonOperator = ComparisonOperator.Equals;
                    }

                    // Boolean.TryParse accepts "true" or "false" in any letter case and nothing
                    // else, so "1" or "yes" throws.
                    if (!Boolean.TryParse(valueContext[paramIndex], out var booleanValue))
                    {
                        throw new ArgumentException("Unable to parse Boolean from \"" + parameterName + "\"");
                    }
                    output.Value = booleanValue;

                    break;

                default:
                    // Any type not handled above goes on to the second stage, which allows
                    // ordering operators such as lt and ge.
                    matched = false;
                    break;
            }


            // String, Guid and Boolean are finished at this point; only DateTime and the numeric
            // types continue.
            if (matched)
            {
                return output;
            }




            // parse operator
            if (1 == valueContext.Length)
            {
                // A single token means equality. With two tokens the lower-cased first word must
                // be a known operator, so a value such as a date followed by a time, typed without
                // an operator, makes ParseOperator throw on the date part.
                output.ComparisonOperator = ComparisonOperator.Equals;
            }
            else
            {
                // Here ordering operators are allowed as well. For example, "ge 10" gives
                // GreaterThanEqualTo, and "before"/"after" map to LessThan/GreaterThan.
                output.ComparisonOperator = this.ParseOperator(valueContext[0].ToLower(), parameterName);
            }


            // parse parameter value
            var valueText = valueContext[paramIndex];

            switch (propertyType)
            {
                case "DateTime":
                    // Dates are read with the invariant culture, so the result does not depend on
                    // the session's regional settings. AllowWhiteSpaces tolerates extra spaces
                    // inside the value part.
                    if (!DateTime.TryParse(valueText, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var dtParam))
                    {
                        throw new ArgumentException("Unable to parse DateTime from \"" + parameterName + "\"");
                    }
                    output.Value = dtParam;
                    break;
                case "Int16":
                    // NumberStyles.Any with the invariant culture accepts forms such as "1,000"
                    // (read as 1000). A value outside the type's range, such as 40000 for Int16,
                    // fails TryParse and throws.
                    if (!(Int16.TryParse(valueText, NumberStyles.Any, CultureInfo.InvariantCulture, out var intParam)))
                    {
                        throw new ArgumentException("Unable to parse Int16 from \"" + parameterName + "\"");
                    }
                    output.Value = intParam;
                    break;
                case "Int32":
                    // The same parsing rules apply as for Int16, with the Int32 range.
                    if (!(Int32.TryParse(valueText, NumberStyles.Any, CultureInfo.InvariantCulture, out var i32Param)))
                    {
                        throw new ArgumentException("Unable to parse Int32 from \"" + parameterName + "\"");
                    }
                    output.Value = i32Param;
                    break;
                case "Int64":
                    // The same parsing rules apply as for Int16, with the Int64 range.
                    if (!(Int64.TryParse(valueText, NumberStyles.Any, CultureInfo.InvariantCulture, out var i64Param)))
                    {
                        throw new ArgumentException("Unable to parse Int64 from \"" + parameterName + "\"");
                    }
                    output.Value = i64Param;
                    break;
                case "Double":
                    // NumberStyles.Any lets Double accept exponents and the invariant '.' decimal
                    // separator, for example "1.5e3" gives 1500.
                    if (!(Double.TryParse(valueText, NumberStyles.Any, CultureInfo.InvariantCulture, out var dbParam)))
                    {
                        throw new ArgumentException("Unable to parse Double from \"" + parameterName + "\"");
                    }
                    output.Value = dbParam;
                    break;

                default:
                    // Any property type other than String, Guid, Boolean, DateTime, Int16, Int32,
                    // Int64 or Double is rejected here, after the operator has already been
                    // parsed.
                    throw new ArgumentException("Parameter type \"" + propertyType + "\" not supported");
            }

            return output;
        }

        /// <summary>
        /// Given a list of entities, ie ["RelationshipA", "RelationshipB"], a type, and value, creates filters such that:
        /// MainEntity.RelationshipA.RelationshipBId == value
        /// </summary>
        /// <param name="parameterNameList">The relationship "path" to follow in filtering a request.</param>
        /// <param name="propertyType">The type of the property being filtered on.</param>
        /// <param name="mainEntity">The base entity being retrieved.</param>
        /// <param name="entityToOtherEntityKeyDictionary">A dictionary that maps relationships between retrieved entities.</param>
        /// <param name="entityAssociationObjectDictionary">A dictionary that maps EntityAssociations to retrieved entities.</param>
        /// <param name="joinFilterDictionary">A dictionary that filters are added to while executing requests.</param>
        /// <param name="isEnum">A flag indicating whether the filter is an Enum parameter.</param>
        /// <param name="dependentEntityPropertyName">The property name to apply the filter to. Eg, if SomeUserMailbox.PrimaryEmailAddress is filtered on, dependentEntityPropertyName is PrimaryEmailAddress.</param>
        /// <param name="parameterValues">The parameter value(s) given for this parameter.</param>
        protected virtual void ProcessFilterParameterForJoin(List<string> parameterNameList, string propertyType, string mainEntity, Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary, ref Dictionary<Tuple<string, string>, List<Filter>> joinFilterDictionary, Dictionary<Tuple<string, string>, EntityAssociationObject> entityAssociationObjectDictionary, bool isEnum, string dependentEntityPropertyName = null, params object[] parameterValues)
        {
            // Trace with mainEntity "User", parameterNameList ["Mailbox", "Name"] and the foreign
            // keys ("Id", "UserId") for (User, Mailbox). The single hop stores PropertyFilter
            // "User.Id = Mailbox.UserId" under (User, Mailbox). It then adds the value filter on
            // "Mailbox.Name" to that same list, with the parameter called "MailboxName".
            Errors.AssertHasData(parameterNameList);
            Errors.AssertNotNullNorEmpty(propertyType);
            Errors.AssertNotNullNorEmpty(mainEntity);
            Errors.AssertNotNull(entityToOtherEntityKeyDictionary);
            Errors.AssertNotNull(joinFilterDictionary);

            var fromEntityName = mainEntity;
            // There must be at least two items: at least one entity to join, and a final item
            // naming the filtered property.
            Errors.Assert(1 < parameterNameList.Count, String.Format("{0} is not a valid parameter for joins.", String.Join(string.Empty, parameterNameList)));

            // The last item is never joined: it is the dependent property used at the final hop.
            for (int i = 0; i < parameterNameList.Count - 1; i++)
            {
                var toEntityName = parameterNameList[i];
                var entityTuple = Tuple.Create(fromEntityName, toEntityName);
                List<Filter> filters;

                EntityAssociationObject associationObject = null;

                // Check if entityAssocationDictionary contains assocation maps
                if (entityAssociationObjectDictionary != null && entityAssociationObjectDictionary.TryGetValue(entityTuple, out associationObject))
                {
                    // We need three filters:
                    var associationName = associationObject.AssociationEntity; // the name of the association
                    // These pairs link the association entity's keys to the keys of the entity on
                    // each side of it.
                    var entityKeyMapTuple = Tuple.Create(associationObject.EntityAssociationKey, associationObject.EntityKey);
                    var otherEntityKeyMapTuple = Tuple.Create(associationObject.OtherEntityAssociationKey, associationObject.OtherEntityKey);

                    // One from the association to the main entity
                    var associationTuple = Tuple.Create(associationName, fromEntityName);
                    // The first join links the association entity to the entity the chain
                    // currently stands on.
                    filters = AddPropertyFilterToJoinFilterDictionaryIfNotExists(associationTuple, entityKeyMapTuple, ref joinFilterDictionary);

                    // One from the association to the other entity
                    var otherAssociationTuple = Tuple.Create(associationName, toEntityName);
                    // filters now points at the list for (association, toEntity), so a value
                    // filter added on the last hop joins that second link.
                    filters = AddPropertyFilterToJoinFilterDictionaryIfNotExists(otherAssociationTuple, otherEntityKeyMapTuple, ref joinFilterDictionary);
                }
                else
                {
                    Tuple<string, string> foreignKeysTuple;
                    // TryGetValue leaves foreignKeysTuple null for an unknown pair, which the next
                    // assertion turns into a "No relationship" error.
                    entityToOtherEntityKeyDictionary.TryGetValue(entityTuple, out foreignKeysTuple);

                    Errors.AssertNotNull(foreignKeysTuple, String.Format("No relationship between {0} and {1} was found.", fromEntityName, toEntityName));

                    // When the pair was already registered by an earlier parameter, the existing
                    // list is reused and no second key filter is added, so parameters sharing a
                    // path share one join.
                    filters = AddPropertyFilterToJoinFilterDictionaryIfNotExists(entityTuple, foreignKeysTuple, ref joinFilterDictionary);
                }


                // Only the final hop gets the value filter, and it goes on the property of the
                // last joined entity.
                if (parameterNameList.Count - 2 == i) // add extra joins filter
                {
                    var dependentEntityName = parameterNameList[i + 1];
                    var fullParameterName = String.Join(string.Empty, parameterNameList);
                    // dependentEntityPropertyName replaces only the property part. For example,
                    // with toEntityName "SomeUserMailbox" and a dependent name
                    // "PrimaryEmailAddress", the filter targets
                    // "SomeUserMailbox.PrimaryEmailAddress".
                    var filterEntityFormatName = String.Format("{0}.{1}", toEntityName, dependentEntityPropertyName ?? dependentEntityName);

                    if (isEnum)
                    {
                        filters.Add(ProcessEnumFilterParameter(filterEntityFormatName, propertyType, fullParameterName, parameterValues));
                    }
                    else
                    {
                        // A single value is turned into neutral-culture text and parsed with its
                        // optional operator prefix. Several values become one Contains filter with
                        // the raw values, and no operator parsing takes place.
                        if (1 == parameterValues.Length)
                        {
                            object parameterValue = parameterValues[0];

                            Errors.AssertNotNull(parameterValue, String.Format("Value of null cannot be passed to the parameter: {0}.", String.Join(string.Empty, parameterNameList)));
                            filters.Add(ProcessFilterParameter(filterEntityFormatName, propertyType, fullParameterName, Utils.SafeToStringNeutral(parameterValue)));
                        }
                        else
                        {
                            filters.Add(new Filter
                            {
                                PropertyName = filterEntityFormatName,
                                ComparisonOperator = ComparisonOperator.Contains,
                                Values = parameterValues
                            });
                        }
                    }
                }

                // The chain advances: the next hop starts from the entity just joined.
                fromEntityName = toEntityName;
            }
        }

        /// <summary>
        /// Given a list of entities, ie ["RelationshipA", "RelationshipB"], a type, and value, creates filters such that:
        /// MainEntity.RelationshipA.RelationshipBId == value
        /// </summary>
        /// <param name="parameterNameList">The relationship "path" to follow in filtering a request.</param>
        /// <param name="propertyType">The type of the property being filtered on.</param>
        /// <param name="mainEntity">The base entity being retrieved.</param>
        /// <param name="entityToOtherEntityKeyDictionary">A dictionary that maps relationships between retrieved entities.</param>
        /// <param name="entityAssociationObjectDictionary">A dictionary that maps EntityAssociations to retrieved entities.</param>
        /// <param name="joinFilterDictionary">A dictionary that filters are added to while executing requests.</param>
        /// <param name="isEnum">A flag indicating whether the filter is an Enum parameter.</param>
        /// <param name="dependentEntityPropertyName">The property name to apply the filter to. Eg, if SomeUserMailbox.PrimaryEmailAddress is filtered on, dependentEntityPropertyName is PrimaryEmailAddress.</param>
        /// <param name="parameterValues">The parameter value(s) given for this parameter.</param>
        protected virtual void ProcessFilterParameterForJoin(List<string> parameterNameList, string propertyType, string mainEntity, Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary, ref Dictionary<Tuple<string, string>, List<Filter>> joinFilterDictionary, Dictionary<Tuple<string, string>, EntityAssociationObject> entityAssociationObjectDictionary, bool isEnum, string dependentEntityPropertyName = null, params string[] parameterValues)
        {
            // This overload is for string values. Each value is sent on its own, so three strings
            // add three separate value filters to the same join list rather than one Contains
            // filter.
            Errors.AssertHasData(parameterValues);
            Errors.Assert(1 < parameterNameList.Count);
            Errors.AssertNotNullNorEmpty(propertyType);
            Errors.AssertNotNull(parameterValues, String.Format("Value of null cannot be passed to the parameter: {0}.", String.Join(string.Empty, parameterNameList)));

            foreach (string parameterValue in parameterValues)
            {
                // Wrapping the string in an object[] makes the call bind to the object[] overload,
                // so this does not recurse into itself.
                this.ProcessFilterParameterForJoin(parameterNameList, propertyType, mainEntity, entityToOtherEntityKeyDictionary, ref joinFilterDictionary, entityAssociationObjectDictionary, isEnum, dependentEntityPropertyName, new object[] { parameterValue });
            }
        }

        /// <summary>
        /// Two or more values become a Contains filter without any parsing. A single value must be
        /// a string of the form "[eq|ne ]Name". An empty array reaches parameterValues[0] and
        /// throws IndexOutOfRangeException.
        /// </summary>
        protected virtual Filter ProcessEnumFilterParameter(string propertyName, string variableType, string parameterName, params object[] parameterValues)
        {
            Errors.AssertNotNullNorEmpty(parameterName);
            Errors.AssertNotNullNorEmpty(variableType);
            Errors.AssertNotNullNorEmpty(propertyName);
            Errors.AssertNotNull(parameterValues);

            var output = new Filter
            {
                PropertyName = propertyName
            };

            if (1 < parameterValues.Length)
            {
                output.ComparisonOperator = ComparisonOperator.Contains;
                output.Values = parameterValues;
                return output;
            }

            // A single value that is not a string becomes null through "as string".
            var paramVal = parameterValues[0] as string;

            if (this.ParseIsNullOperator(paramVal))
            {
                output.ComparisonOperator = ComparisonOperator.Equals;
                output.Value = null;
                return output;
            }

            if (this.ParseIsNotNullOperator(paramVal))
            {
                output.ComparisonOperator = ComparisonOperator.DoesNotEqual;
                output.Value = null;
                return output;
            }

            // The split here is on every space, unlike ProcessFilterParameter. "ne Active" gives
            // two tokens, while a third token, including an empty one from a double space, is
            // rejected below.
            var valueContext = paramVal.Split(new char[] { ' ' });

            if (2 < valueContext.Length)
            {
                throw new ArgumentException("Unable to parse " + variableType + " from \"" + parameterName + "\"");
            }

            if (1 == valueContext.Length)
            {
                output.ComparisonOperator = ComparisonOperator.Equals;
            }
            else
            {
                // Enums allow only the equality operators, and the first word is lower-cased
                // first, so "NE Active" works.
                output.ComparisonOperator = this.ParseBinaryOperator(valueContext[0].ToLower(), parameterName);
            }

            // variableType must be a name that Type.GetType can resolve, such as an
            // assembly-qualified name for a type outside the calling assembly and core library.
            var enumType = Type.GetType(variableType);
            try
            {
                // The match ignores letter case, so "active" finds Active. Enum.Parse also accepts
                // numeric text such as "2".
                output.Value = Enum.Parse(enumType, valueContext[valueContext.Length - 1], true);
            }
            catch
            {
                // Every parse failure is reported as one ArgumentException naming the rejected
                // text and the enum type.
                throw new ArgumentException("Unable to find \"" + valueContext[valueContext.Length - 1] + "\" in \"" + enumType.Name + "\"");
            }

            return output;
        }

        // returns a filter using ComparisonOperator.Contains to recreate the SQL In statement.
        protected virtual Filter ProcessFilterInParameter(string propertyName, string propertyType, string parameterName, object[] parameterValues)
        {
            // The values are neither parsed nor converted, so they must already match the
            // property's type as the service compares them.
            Errors.AssertHasData(parameterValues);
            Errors.AssertNotNullNorEmpty(parameterName);
            Errors.AssertNotNullNorEmpty(propertyType);
            Errors.AssertNotNullNorEmpty(propertyName);

            return new Filter
            {
                PropertyName = propertyName,
                ComparisonOperator = ComparisonOperator.Contains,
                Values = parameterValues
            };
        }

        /// <summary>
        /// Should be called for filter parameters that take an array of values
        /// creates a filter for each element of the array.
        /// </summary>
        /// <param name="propertyName">Entity filtered on</param>
        /// <param name="propertyType">data type of entity</param>
        /// <param name="parameterName">given parameter name</param>
        /// <param name="parameterValues">array of values to create filters on</param>
        /// <returns>an array of filters to be set to the given entity being searched</returns>
        protected virtual Filter[] ProcessFilterParameterArray(string propertyName, string propertyType, string parameterName, string[] parameterValues)
        {
            Errors.AssertHasData(parameterValues);
            Errors.AssertNotNullNorEmpty(parameterName);
            Errors.AssertNotNullNorEmpty(propertyType);
            Errors.AssertNotNullNorEmpty(propertyName);

            // Each element keeps its own operator. For example, ["gt 5", "lt 10"] gives two
            // filters, and how they combine depends on the condition the caller puts them in.
            return parameterValues.Select(p => ProcessFilterParameter(propertyName, propertyType, parameterName, p)).ToArray();
        }

        // Converts a string to the proper operator
        // Throws an exception if an incorrect operator symbol is given
        protected virtual ComparisonOperator ParseOperator(string op, string paramName)
        {
            // Callers pass the word lower-cased, which is why only lower-case words appear here.
            // Equals is the default, and the "=", "==", "eq" and "exactly" cases keep it without
            // change.
            var compOp = ComparisonOperator.Equals;
            switch (op)
            {
                case "<":
                case "lt":
                case "before":
                    compOp = ComparisonOperator.LessThan;
                    break;

                case ">":
                case "gt":
                case "after":
                    compOp = ComparisonOperator.GreaterThan;
                    break;

                case "<=":
                case "le":
                    compOp = ComparisonOperator.LessThanEqualTo;
                    break;

                case ">=":
                case "ge":
                    compOp = ComparisonOperator.GreaterThanEqualTo;
                    break;

                case "!=":
                case "!":
                case "ne":
                case "not":
                    compOp = ComparisonOperator.DoesNotEqual;
                    break;

                case "==":
                case "=":
                case "eq":
                case "exactly":
                    break;

                default:
                    throw new ArgumentException("Unable to parse operator from \"" + paramName + "\"");
            }

            return compOp;
        }

        // Converts a string to a binary operator
        // Throws an exception if an incorrect operator symbol is given
        protected virtual ComparisonOperator ParseBinaryOperator(string op, string paramName)
        {
            // This is the subset used for Guid, Boolean and Enum values, which cannot be ordered:
            // only equality and inequality pass, and anything else throws.
            var compOp = ComparisonOperator.Equals;
            switch (op)
            {
                case "==":
                case "=":
                case "eq":
                case "exactly":
                    break;

                case "!=":
                case "!":
                case "ne":
                case "not":
                    compOp = ComparisonOperator.DoesNotEqual;
                    break;

                default:
                    throw new ArgumentException("Unable to parse operator from \"" + paramName + "\"");
            }

            return compOp;
        }

        /// <summary>
        /// This returns false instead of throwing, so ProcessFilterParameter can treat an unknown
        /// first word as part of a literal string value. On false, compOp is left at Equals.
        /// </summary>
        protected virtual bool ParseStringOperator(string op, string paramName, bool isWildCard, out ComparisonOperator compOp)
        {
            // first check for operators
            compOp = ComparisonOperator.Equals;
            switch (op)
            {
                case "==":
                case "=":
                case "eq":
                case "exactly":
                    // A '*' in the value turns equality into Like. For example, "eq ab*" gives
                    // Like "ab*".
                    if (isWildCard)
                    {
                        compOp = ComparisonOperator.Like;
                    }

                    break;

                case "!=":
                case "!":
                case "ne":
                case "not":
                    // Inequality becomes NotLike with a wildcard and DoesNotEqual without one. For
                    // example, "not ab" gives DoesNotEqual "ab".
                    if (isWildCard)
                    {
                        compOp = ComparisonOperator.NotLike;
                    }
                    else
                    {
                        compOp = ComparisonOperator.DoesNotEqual;
                    }

                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Gets all the columns that should be retrieved for a RetrieveResponse with Joins
        /// </summary>
        /// <param name="retrieveRequest">Retrieve request being executed that requires columns</param>
        /// <returns>An array composed with one element which determines all the columns needed to be retrieved</returns>
        protected string[] GetColumnsForRetrieveRequestWithJoin(RetrieveRequest retrieveRequest)
        {
            // The request must already have joins and must not have columns set; the two
            // assertions enforce this.
            Errors.AssertHasData(retrieveRequest.Joins, "{0} should have joins.", "retrieveRequest");
            Errors.Assert(!Utils.HasData(retrieveRequest.Columns), "{0} should not have columns being set.", "retrieveRequest");
            // With EntityName "User" the result is the single column string "User.*,
            // ExtendedProperty_Alias.*", which selects every column of the main entity and of the
            // aliased extended property.
            return new string[]
            {
                string.Format("{0}.*, {1}.*", retrieveRequest.EntityName, EXTENDED_PROPERTY_ALIAS)
            };
        }


        /// <summary>
        /// If the tuple doesn't exist in the dictionary, a new list is created that can contain the filters. The method always returns a list.
        /// </summary>
        /// <param name="entityToOtherEntityTuple">Tuple of two entity names. Eg Tuple("User", "Mailbox")</param>
        /// <param name="entityKeyToOtherEntityKeyTuple"> Tuple of two entity keys that are linked to the corresponding tupleTwo strings. Eg ("Id", "UserId")</param>
        ///  <param name="joinFilterDictionary">The dictionary to search through.</param>
        protected List<Filter> AddPropertyFilterToJoinFilterDictionaryIfNotExists(Tuple<string, string> entityToOtherEntityTuple, Tuple<string, string> entityKeyToOtherEntityKeyTuple, ref Dictionary<Tuple<string, string>, List<Filter>> joinFilterDictionary)
        {
            // On a hit, the existing list comes back as it is and the key tuple is ignored. On a
            // miss, a new list holding one key-equality PropertyFilter is stored and returned.
            List<Filter> filters;

            if (joinFilterDictionary.TryGetValue(entityToOtherEntityTuple, out filters))
            {
                return filters;
            }

            filters = new List<Filter>();

            var firstItem = entityToOtherEntityTuple.Item1;
            var secondItem = entityToOtherEntityTuple.Item2;

            var firstKeyItem = entityKeyToOtherEntityKeyTuple.Item1;
            var secondKeyItem = entityKeyToOtherEntityKeyTuple.Item2;

            // For example, ("User", "Mailbox") with ("Id", "UserId") gives PropertyName "User.Id"
            // compared with OtherPropertyName "Mailbox.UserId", which is the join's ON condition.
            filters.Add(new PropertyFilter
            {
                PropertyName = string.Format("{0}.{1}", firstItem, firstKeyItem),
                ComparisonOperator = ComparisonOperator.Equals,
                OtherPropertyName = string.Format("{0}.{1}", secondItem, secondKeyItem)
            });

            // The list stored is the same instance returned, so filters the caller adds later are
            // part of this join.
            joinFilterDictionary.Add(entityToOtherEntityTuple, filters);

            return filters;
        }

        // Executes a given retrieve request and returns the entities that are to be written in WriteObject.
        protected void RetrieveEntities<TEntity, TEntityDTO>(RetrieveRequest retrieveRequest, Func<TEntity, TEntityDTO> generateDTO, bool retrieveAll, int pageSize, bool shouldUnmaskProperties)
            where TEntity : Entity
            where TEntityDTO : EntityDTO
        {
            // This writes DTOs straight to the pipeline page by page and returns nothing. The
            // request's Offset is advanced in place, so the caller's request object ends on the
            // last page read.
            Errors.AssertNotNull(retrieveRequest, "retrieveRequest");
            Errors.AssertNotNull(generateDTO, "generateDTO");

            bool retrievedFullPage;
            do
            {
                // Columns are reset on each pass to every column of TEntity, replacing anything
                // the caller set.
                retrieveRequest.Columns = new string[] { string.Format("{0}.*", typeof(TEntity).Name) };

                var retrieveResponse = ExecuteRequest(retrieveRequest, shouldUnmaskProperties) as RetrieveResponse;
                // An empty page ends the loop, even on the first request.
                if (!Utils.HasData(retrieveResponse.Entities))
                {
                    break;
                }
                foreach (var entity in retrieveResponse.Entities)
                {
                    var internalEntity = (TEntity)entity;
                    var entityDTO = generateDTO(internalEntity);

                    WriteObject(entityDTO);
                }
                // A full page suggests there may be more. With pageSize 100, a page of 100 moves
                // Offset on by 100 and asks again, while a page of 37 stops. When the last page is
                // exactly full, one more request returns empty and the loop ends there.
                retrievedFullPage = (pageSize <= retrieveResponse.Entities.Count());
                // With retrieveAll false only one page is fetched, whatever its size.
                if (retrieveAll && retrievedFullPage)
                {
                    retrieveRequest.Offset += pageSize;
                }
            } while (retrieveAll && retrievedFullPage);
        }

        /// <summary>
        /// The end of the Get cmdlets whose related entities may join through an association entity
        /// (Get-BT_CustomerDevice, -CustomerEndUser, -CustomerGroup): one sort at most, the ticket's
        /// organization limit, a join per related entity, then paged retrieval with extended properties.
        /// </summary>
        protected void RetrieveEntitiesWithAssociationJoins<TEntity, TEntityDTO>(List<Filter> filters, List<Order> orders, Dictionary<Tuple<string, string>, List<Filter>> joinFilters, Dictionary<Tuple<string, string>, EntityAssociationObject> entityAssociationObjectDictionary, Dictionary<string, string> entityAliasToEntityNameDictionary, int pageOffset, int pageSize, bool retrieveAll, bool shouldUnmaskProperties, Func<TEntity, ExtendedProperty[], TEntityDTO> generateDTO)
            where TEntity : Entity
            where TEntityDTO : ExtensibleEntityDTO
        {
            // At most one sort order is allowed, and it is checked before any request is built.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // The query runs with the ticket from GetNonScopedTicket; when the caller's ticket is
            // bound to an organization, the filter below restricts results to that organization
            // explicitly.
            RetrieveRequest request = new RetrieveRequest
            {
                Ticket = GetNonScopedTicket(),
            };

            if (Guid.Empty != Ticket.OrganizationId)
            {
                // This appends to the caller's filters list, so the list passed in changes.
                filters.Add(new Filter() { PropertyName = @"OrganizationId", ComparisonOperator = ComparisonOperator.Equal, Value = Ticket.OrganizationId });
            }

            request.EntityName = typeof(TEntity).Name;
            request.Offset = pageOffset;
            request.Count = pageSize;
            // All top-level filters are ANDed together.
            request.Condition = new Condition() { IsOrCondition = false, Filters = filters.ToArray() };
            List<Join> joins = new List<Join>();
            // Each key (Item1, Item2) produces one inner join. For the main entity A and an
            // association X linking A to B, key (X, A) joins X because Item2 is A. Key (X, B) then
            // joins B because X is already joined. A plain foreign-key pair (A, B) joins B.
            // entityAssociationObjectDictionary must not be null whenever a key's Item2 is not the
            // main entity.
            foreach (var kvp in joinFilters)
            {
                // A pair (association, entity) joins the association entity itself when it is not joined yet.
                String joinName = kvp.Key.Item2 == request.EntityName || (entityAssociationObjectDictionary.Values.Any(a => a.AssociationEntity == kvp.Key.Item1) && !joins.Any(j => j.OtherEntityName == kvp.Key.Item1)) ? kvp.Key.Item1 : kvp.Key.Item2;
                String otherEntityName;
                String otherEntityAlias = null;
                // A joinName found in the alias dictionary is an alias: the join uses the real
                // entity name and keeps the alias. Any other name is used directly as the entity
                // name.
                if (entityAliasToEntityNameDictionary.TryGetValue(joinName, out otherEntityName))
                {
                    otherEntityAlias = joinName;
                }
                else
                {
                    otherEntityName = joinName;
                }

                // The join condition is the whole list for this key: the key-equality
                // PropertyFilter plus any value filters added by ProcessFilterParameterForJoin.
                joins.Add(new Join() { Type = JoinType.Inner, OtherEntityName = otherEntityName, OtherEntityAlias = otherEntityAlias, Condition = new Condition() { Filters = kvp.Value.ToArray() } });
            }
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();

            // Joins to one-to-many entities can return the same row once per match.
            if (Utils.HasData(request.Joins))
            {
                // This is set only when the request has at least one join.
                request.ApplyDistinct = true;
            }

            RetrieveEntitiesWithExtendedProperties(request, generateDTO, retrieveAll, pageSize, shouldUnmaskProperties);
        }

        // Like RetrieveEntities, and hands each entity to generateDTO with its extended properties
        // (null when it has none), retrieved once per page.
        protected void RetrieveEntitiesWithExtendedProperties<TEntity, TEntityDTO>(RetrieveRequest retrieveRequest, Func<TEntity, ExtendedProperty[], TEntityDTO> generateDTO, bool retrieveAll, int pageSize, bool shouldUnmaskProperties)
            where TEntity : Entity
            where TEntityDTO : ExtensibleEntityDTO
        {
            // The paging works as in RetrieveEntities. The generateDTO callback gets the extended
            // properties whose ReferenceEntityId equals the entity's Id.
            Errors.AssertNotNull(retrieveRequest, "retrieveRequest");
            Errors.AssertNotNull(generateDTO, "generateDTO");

            bool retrievedFullPage;
            do
            {
                retrieveRequest.Columns = new string[] { string.Format("{0}.*", typeof(TEntity).Name) };

                var retrieveResponse = ExecuteRequest(retrieveRequest, shouldUnmaskProperties) as RetrieveResponse;
                if (!Utils.HasData(retrieveResponse.Entities))
                {
                    break;
                }
                // The extended properties are fetched once for the whole page, with a single
                // Contains filter over its ids, instead of one request per entity.
                var extendedPropertyDictionary = RetrieveExtendedPropertyDictionary(retrieveResponse.Entities, shouldUnmaskProperties);
                foreach (var entity in retrieveResponse.Entities)
                {
                    ExtendedProperty[] extendedProperties;
                    // Entities with no extended properties are not keys in the dictionary, so
                    // TryGetValue leaves the array null for them.
                    extendedPropertyDictionary.TryGetValue(entity.Id, out extendedProperties);
                    WriteObject(generateDTO((TEntity)entity, extendedProperties));
                }
                retrievedFullPage = (pageSize <= retrieveResponse.Entities.Count());
                if (retrieveAll && retrievedFullPage)
                {
                    retrieveRequest.Offset += pageSize;
                }
            } while (retrieveAll && retrievedFullPage);
        }

        // Executes a given retrieve request for extended properties and returns a dictionary mapping the reference ID to the extended property
        protected Dictionary<Guid, ExtendedProperty[]> RetrieveExtendedPropertyDictionary(Entity[] entities, bool shouldUnmaskProperties)
        {
            // An empty or null input returns an empty dictionary without sending any request.
            if (!Utils.HasData(entities))
            {
                return new Dictionary<Guid, ExtendedProperty[]>();
            }

            // The ids are boxed to object because Filter.Values is used as an object array in the
            // Contains (IN) filter.
            var referenceIdArray = entities.Select(entity => entity.Id).Cast<object>().ToArray();

            var searchFilters = new List<Filter>();
            searchFilters.Add(new Filter
            {
                PropertyName = "ExtendedProperty.ReferenceEntityId",
                ComparisonOperator = ComparisonOperator.Contains,
                Values = referenceIdArray
            });
            // The runtime type name of the first entity is used for every id, so the array is
            // expected to hold entities of one type.
            searchFilters.Add(new Filter
            {
                PropertyName = "ExtendedProperty.ReferenceEntityType",
                ComparisonOperator = ComparisonOperator.Equals,
                Value = entities[0].GetType().Name
            });
            // Extended properties flagged IsDeleted are excluded from the result.
            searchFilters.Add(new Filter
            {
                PropertyName = "ExtendedProperty.IsDeleted",
                ComparisonOperator = ComparisonOperator.Equals,
                Value = false
            });
            var extendedPropertySearchCondition = new Condition
            {
                IsOrCondition = false,
                Filters = searchFilters.ToArray()
            };
            // The enumeration pulls every page of matching extended properties. Grouping by
            // ReferenceEntityId gives each entity one key, so ToDictionary cannot meet a
            // duplicate.
            return this.RetrieveExtendedPropertyEntities(extendedPropertySearchCondition, shouldUnmaskProperties)
                .GroupBy(e => e.ReferenceEntityId)
                .ToDictionary(g => g.Key, g => g.ToArray());
        }

        #endregion

        #region Data change utilities

        /// <summary>
        /// A ticket without an organization is returned as it is and costs no request. Otherwise
        /// each call sends a BindOrganizationRequest with Guid.Empty in the same workgroup, and
        /// nothing is cached, so paged callers bind once per page.
        /// </summary>
        protected Ticket GetNonScopedTicket()
        {
            if (Guid.Empty == Ticket.OrganizationId)
            {
                return Ticket;
            }

            var bindOrganizationRequest = new BindOrganizationRequest
            {
                Ticket = this.Ticket,
                OrganizationId = Guid.Empty,
                WorkgroupId = Ticket.WorkgroupId
            };

            // The direct cast throws InvalidCastException if the response is of another type.
            return ((BindOrganizationResponse)ExecuteRequest(bindOrganizationRequest)).Ticket;
        }

        // Gets a WorkgroupScopedTicket for a particular organizationId.
        // this.Ticket should be set to the User's login ticket.
        // Tickets are cached in OrganizationIdToWorkgroupTicketDictionary to prevent multiple requests for the same ticket data.
        private Ticket GetWorkgroupScopedTicket(Guid entityOrganizationId)
        {
            // The organization id must not be Guid.Empty.
            Errors.AssertNotEmptyGuid(entityOrganizationId, "entityOrganizationId");

            // A cached ticket is reused, so entities of one organization cost one bind per cmdlet
            // instance.
            if (this.OrganizationIdToWorkgroupTicketDictionary.ContainsKey(entityOrganizationId))
            {
                return OrganizationIdToWorkgroupTicketDictionary[entityOrganizationId];
            }

            // BindToWorkgroup is set here, unlike the bind in GetNonScopedTicket, and the request
            // always starts from this.Ticket rather than from an earlier scoped ticket.
            var bindOrganizationRequest = new BindOrganizationRequest
            {
                Ticket = this.Ticket,
                OrganizationId = entityOrganizationId,
                WorkgroupId = Ticket.WorkgroupId,
                BindToWorkgroup = true
            };

            var bindOrganizationResponse = (BindOrganizationResponse)ExecuteRequest(bindOrganizationRequest);

            // The cache is filled only after a successful bind; a failing request throws before
            // anything is stored.
            OrganizationIdToWorkgroupTicketDictionary[entityOrganizationId] = bindOrganizationResponse.Ticket;

            return bindOrganizationResponse.Ticket;
        }

        /// <summary>
        /// Returns all associated ExtendedProperties where the condition is satisifed.
        /// </summary>
        /// <param name="extendedPropertySearchCondition"></param>
        /// <param name="shouldUnmaskProperties"></param>
        /// <returns>all associated ExtendedProperties.</returns>
        protected IEnumerable<ExtendedProperty> RetrieveExtendedPropertyEntities(Condition extendedPropertySearchCondition, bool shouldUnmaskProperties = false)
        {
            // This is an iterator, so nothing runs, not even this assertion, until the caller
            // starts enumerating. Each page is requested only as the caller reaches it.
            Errors.AssertNotNull(extendedPropertySearchCondition, "extendedPropertySearchCondition");

            int retrievedExtendedPropertyCount = 0;
            int extendedPropertyPageOffset = 0;
            // Offset steps by the same batch size as Count, so consecutive requests cover adjacent
            // pages.
            var pageSize = BaseCmdLet.DefaultBatchSize;
            do
            {
                // The ticket is fetched again for every page, which issues a bind each time the
                // caller's ticket is bound to an organization.
                var ticket = GetNonScopedTicket();

                var retrieveExtendedPropertyRequest = new RetrieveRequest
                {
                    EntityName = "ExtendedProperty",
                    Offset = extendedPropertyPageOffset,
                    Count = BaseCmdLet.DefaultBatchSize,
                    Condition = extendedPropertySearchCondition,
                    Ticket = ticket
                };
                var retrieveExtendedPropertyResponse = (RetrieveResponse)ExecuteRequest(retrieveExtendedPropertyRequest, shouldUnmaskProperties);
                if (Utils.HasData(retrieveExtendedPropertyResponse.Entities))
                {
                    // The page count uses every returned entity, even those that OfType below
                    // skips, so paging goes on while the service returns full pages.
                    retrievedExtendedPropertyCount = retrieveExtendedPropertyResponse.Entities.Length;
                    foreach (var entity in retrieveExtendedPropertyResponse.Entities.OfType<ExtendedProperty>())
                    {
                        yield return entity;
                    }
                }
                else
                {
                    retrievedExtendedPropertyCount = 0;
                }
                // If DefaultBatchSize were 100, pages of 100 and 100 followed by one of 40 would
                // mean three requests, and the loop would stop because 40 is less than 100.
                extendedPropertyPageOffset += pageSize;
            }
            while (retrievedExtendedPropertyCount == pageSize);

            yield break;
        }

        /// <summary>
        /// Writes the extended-property edits of each DTO back to the service. The result maps
        /// every DTO id, including unchanged ones, to its current extended-property entities.
        /// </summary>
        public Dictionary<Guid, ExtendedProperty[]> SyncExtendedProperties<TEntity>(ExtensibleEntityDTO[] entityDTOs) where TEntity : Entity
        {
            Errors.AssertHasData(entityDTOs, "entityDTOs");

            // Start off by creating a dictionary to keep track of the synced EPs and co.
            var syncedExtendedPropertyEntityDictionary = entityDTOs.ToDictionary(e => e.Id, e => new List<ExtendedProperty>());

            var extendedPropertyToCreateList = new List<ExtendedProperty>();
            var extendedPropertyToUpdateList = new List<ExtendedProperty>();
            var extendedPropertyToRemoveList = new List<ExtendedProperty>();

            // Group entitydDTOs by their organizationId to avoid having to request new workgroup tickets for each entity with the same OrgId
            entityDTOs.GroupBy(entityDTO => entityDTO.GetGenericOrganizationId()).ForEach(entityGroup =>
            {
                // The bind happens, at most once per organization thanks to the cache, before any
                // entity in the group is examined.
                var workgroupScopedTicket = this.GetWorkgroupScopedTicket(entityGroup.Key);

                foreach (var entityDTO in entityGroup)
                {
                    // If the EPs for this entity weren't changed, then just add the original entities to the dictionary and we're done.
                    if (!entityDTO.WereExtendedPropertiesChanged())
                    {
                        // For an unchanged DTO, its previously loaded entities are copied as they
                        // are, with no request.
                        syncedExtendedPropertyEntityDictionary[entityDTO.Id].AddRange(entityDTO.GetOldExtendedPropertyEntities());
                    }
                    else
                    {
                        this.GetChangedExtendedProperties(workgroupScopedTicket, entityDTO, typeof(TEntity).Name, extendedPropertyToCreateList,
                            extendedPropertyToUpdateList, extendedPropertyToRemoveList, syncedExtendedPropertyEntityDictionary);
                    }
                }

                // Within a group, creation runs first, then updates, then deletes. Each list is
                // cleared afterwards so the next organization's batch never carries this group's
                // items.
                if (Utils.HasData(extendedPropertyToCreateList))
                {
                    this.CreateExtendedProperties(workgroupScopedTicket, extendedPropertyToCreateList, syncedExtendedPropertyEntityDictionary);
                    extendedPropertyToCreateList.Clear();
                }

                if (Utils.HasData(extendedPropertyToUpdateList))
                {
                    this.UpdateExtendedProperties(workgroupScopedTicket, extendedPropertyToUpdateList, syncedExtendedPropertyEntityDictionary);
                    extendedPropertyToUpdateList.Clear();
                }

                if (Utils.HasData(extendedPropertyToRemoveList))
                {
                    this.RemoveExtendedProperties(workgroupScopedTicket, extendedPropertyToRemoveList);
                    extendedPropertyToRemoveList.Clear();
                }

            });

            // Now have UserDTO's set their ExtendedPropertyDTO's to their newly created ones
            entityDTOs.ForEach(entityDTO => entityDTO.UpdateExistingExtendedProperties(syncedExtendedPropertyEntityDictionary));

            // The lists are converted to arrays for the caller; removed properties are absent
            // because only kept, created and updated entities were added.
            return syncedExtendedPropertyEntityDictionary.ToDictionary(keyValue => keyValue.Key, keyValue => keyValue.Value.ToArray());
        }

        /// <summary>
        /// Compares an entities extended properties with the created dto and adds them to the necessary lists to create, update or remove
        /// </summary>
        /// <param name="workgroupScopedTicket"></param>
        /// <param name="entityDTO"></param>
        /// <param name="entityName"></param>
        /// <param name="extendedPropertyToCreateList"></param>
        /// <param name="extendedPropertyToUpdateList"></param>
        /// <param name="extendedPropertyToRemoveList"></param>
        /// <param name="syncedExtendedPropertyEntityDictionary"></param>
        private void GetChangedExtendedProperties(Ticket workgroupScopedTicket, ExtensibleEntityDTO entityDTO, string entityName,
            List<ExtendedProperty> extendedPropertyToCreateList, List<ExtendedProperty> extendedPropertyToUpdateList, List<ExtendedProperty> extendedPropertyToRemoveList,
            Dictionary<Guid, List<ExtendedProperty>> syncedExtendedPropertyEntityDictionary)
        {
            // Diffs the old and new name-to-value tables of one DTO and sorts each name into
            // create, update, delete or keep. For example, old {a:"x", b:"y"} against new {b:"z",
            // c:"w"} deletes a, updates b to "z" and creates c.
            Errors.AssertNotNull(entityDTO, "entityDTO");
            Errors.AssertNotNullNorWhiteSpace(entityName, "entityName");
            Errors.AssertNotNull(extendedPropertyToCreateList, "extendedPropertyToCreateList");
            Errors.AssertNotNull(extendedPropertyToUpdateList, "extendedPropertyToUpdateList");
            Errors.AssertNotNull(extendedPropertyToRemoveList, "extendedPropertyToRemoveList");
            Errors.AssertNotNull(syncedExtendedPropertyEntityDictionary, "syncedExtendedPropertyEntityDictionary");

            // Create a list of Extended Properties to update.
            var keyValuePairToUpdateList = new List<DictionaryEntry>();
            var keyValuePairToCreateList = new List<DictionaryEntry>();
            var keyValuePairsToDelete = new List<DictionaryEntry>();

            // The old table holds the values as loaded and the new one holds the DTO's current
            // values; both are read by key.
            var oldExtendedPropertyHashtable = entityDTO.GetOldExtendedProperties();
            var newExtendedPropertyHashtable = entityDTO.ExtendedProperties;

            foreach (DictionaryEntry entry in oldExtendedPropertyHashtable)
            {
                if (!newExtendedPropertyHashtable.ContainsKey(entry.Key))
                {
                    keyValuePairsToDelete.Add(entry);
                }
                else if ((string)newExtendedPropertyHashtable[entry.Key] != (string)entry.Value)
                {
                    keyValuePairToUpdateList.Add(new DictionaryEntry(entry.Key, newExtendedPropertyHashtable[entry.Key]));
                }
                else
                {
                    // A name whose value did not change keeps its existing entity, the first one
                    // stored under that name, in the synced result with no request.
                    syncedExtendedPropertyEntityDictionary[entityDTO.Id].Add(entityDTO.GetOldExtendedPropertyEntities(new string[] { (string)entry.Key }).First());
                }
            }

            // Names present only in the new table are the ones to create.
            foreach (DictionaryEntry entry in newExtendedPropertyHashtable)
            {
                if (!oldExtendedPropertyHashtable.ContainsKey(entry.Key))
                {
                    keyValuePairToCreateList.Add(entry);
                }
            }

            if (Utils.HasData(keyValuePairToCreateList))
            {
                // The new entities are only queued here; they are sent later by
                // CreateExtendedProperties under the group's ticket.
                extendedPropertyToCreateList.AddRange(this.GetExtendedPropertiesToCreate(entityName, entityDTO.Id, keyValuePairToCreateList));
            }

            if (Utils.HasData(keyValuePairToUpdateList))
            {
                foreach (DictionaryEntry entry in keyValuePairToUpdateList)
                {
                    // An update starts from the existing entity so its Id and reference fields
                    // carry over, and only Value is replaced.
                    var updateExtendPropertyDTO = new ExtendedPropertyDTO(entityDTO.GetOldExtendedPropertyEntities(new string[] { (string)entry.Key }).First());
                    updateExtendPropertyDTO.Value = entry.Value;
                    extendedPropertyToUpdateList.Add((ExtendedProperty)updateExtendPropertyDTO.CreateInternalObject());
                }
            }

            if (Utils.HasData(keyValuePairsToDelete))
            {
                // OfType<string> keeps only string keys when looking up the old entities to
                // delete.
                extendedPropertyToRemoveList.AddRange(entityDTO.GetOldExtendedPropertyEntities(keyValuePairsToDelete.Select(k => k.Key).OfType<string>().ToArray()));
            }
        }

        /// <summary>
        /// Generates new extended property objects, but does not persist to database
        /// </summary>
        /// <param name="entityName"></param>
        /// <param name="entityId"></param>
        /// <param name="keyValueToCreateList"></param>
        /// <returns></returns>
        private IEnumerable<ExtendedProperty> GetExtendedPropertiesToCreate(string entityName, Guid entityId, List<DictionaryEntry> keyValueToCreateList)
        {
            // This is an iterator, so these checks run only when AddRange starts enumerating it.
            Errors.AssertNotNullNorWhiteSpace(entityName, "entityName");
            Errors.AssertNotEmptyGuid(entityId, "entityId");
            Errors.AssertHasData(keyValueToCreateList);

            foreach (DictionaryEntry entry in keyValueToCreateList)
            {
                // Each new entity carries the name, the value and a reference to its owner by id
                // and type name; it is not stored until the create request.
                yield return (ExtendedProperty)new ExtendedPropertyDTO
                {
                    Name = (string)entry.Key,
                    Value = entry.Value,
                    ReferenceEntityId = entityId,
                    ReferenceEntityType = entityName
                }.CreateInternalObject();
            }
        }

        /// <summary>
        /// Creates the necessary extended properties and adds them to their respective entity's syncedExtendedPropertyEntityDictionary entry
        /// </summary>
        /// <param name="workgroupScopedTicket"></param>
        /// <param name="extendedPropertyToCreateList"></param>
        /// <param name="syncedExtendedPropertyEntityDictionary"></param>
        private void CreateExtendedProperties(Ticket workgroupScopedTicket, List<ExtendedProperty> extendedPropertyToCreateList, Dictionary<Guid, List<ExtendedProperty>> syncedExtendedPropertyEntityDictionary)
        {
            // Each chunk of at most DefaultBatchSize entities is one CreateRequest sent with the
            // organization's workgroup ticket.
            Errors.AssertNotNull(workgroupScopedTicket, "workgroupScopedTicket");
            Errors.AssertHasData(extendedPropertyToCreateList, "extendedPropertyToCreateList");
            Errors.AssertNotNull(syncedExtendedPropertyEntityDictionary, "syncedExtendedPropertyEntityDictionary");


            // Batching to avoid abuse
            extendedPropertyToCreateList.Batch(BaseCmdLet.DefaultBatchSize).ForEach(propertyChunk =>
            {
                var createExtendedPropertyRequest = new CreateRequest
                {
                    Ticket = workgroupScopedTicket,
                    Entities = propertyChunk.ToArray()
                };

                var createExtendedPropertyResponse = ExecuteRequest(createExtendedPropertyRequest) as CreateResponse;

                // Returned entities are filed by ReferenceEntityId, which must be the Id of one of
                // the DTOs being synced, or the indexer throws KeyNotFoundException.
                createExtendedPropertyResponse.Entities.OfType<ExtendedProperty>().ForEach(prop => syncedExtendedPropertyEntityDictionary[prop.ReferenceEntityId].Add(prop));
            });
        }

        /// <summary>
        /// Updates the necessary extended properties and adds them to their respective entity's syncedExtendedPropertyEntityDictionary entry
        /// </summary>
        /// <param name="workgroupScopedTicket"></param>
        /// <param name="extendedPropertyToUpdateList"></param>
        /// <param name="syncedExtendedPropertyEntityDictionary"></param>
        private void UpdateExtendedProperties(Ticket workgroupScopedTicket, List<ExtendedProperty> extendedPropertyToUpdateList, Dictionary<Guid, List<ExtendedProperty>> syncedExtendedPropertyEntityDictionary)
        {
            // This works like CreateExtendedProperties but sends UpdateRequests, with the same
            // DefaultBatchSize chunks and workgroup ticket.
            Errors.AssertNotNull(workgroupScopedTicket, "workgroupScopedTicket");
            Errors.AssertHasData(extendedPropertyToUpdateList, "extendedPropertyToUpdateList");
            Errors.AssertNotNull(syncedExtendedPropertyEntityDictionary, "syncedExtendedPropertyEntityDictionary");


            // Batching to avoid abuse
            extendedPropertyToUpdateList.Batch(BaseCmdLet.DefaultBatchSize).ForEach(propertyChunk =>
            {
                var updateExtendedPropertyRequest = new UpdateRequest
                {
                    Ticket = workgroupScopedTicket,
                    Entities = propertyChunk.ToArray()
                };

                var updateExtendedPropertyResponse = ExecuteRequest(updateExtendedPropertyRequest) as UpdateResponse;

                // The service's returned copy of each updated entity, not the locally built one,
                // goes into the synced result.
                updateExtendedPropertyResponse.Entities.OfType<ExtendedProperty>().ForEach(property => syncedExtendedPropertyEntityDictionary[property.ReferenceEntityId].Add(property));
            });
        }


        /// <summary>
        /// Removes the list of extended properties from the given entities.
        /// </summary>
        /// <param name="workgroupScopedTicket"></param>
        /// <param name="extendedPropertyToRemoveList"></param>
        private void RemoveExtendedProperties(Ticket workgroupScopedTicket, List<ExtendedProperty> extendedPropertyToRemoveList)
        {
            // Deletion needs only each entity's Id, wrapped in an EntityTarget of type
            // "ExtendedProperty".
            Errors.AssertNotNull(workgroupScopedTicket, "workgroupScopedTicket");
            Errors.AssertHasData(extendedPropertyToRemoveList, "extendedPropertyToRemoveList");

            var entityTargets = new List<EntityTarget>();
            foreach (var property in extendedPropertyToRemoveList)
            {
                entityTargets.Add(new EntityTarget
                {
                    EntityName = "ExtendedProperty",
                    Id = property.Id
                });
            }

            // Batching to avoid abuse
            entityTargets.Batch(BaseCmdLet.DefaultBatchSize).ForEach(propertyChunk =>
            {
                var deleteExtendedPropertyRequest = new DeleteRequest
                {
                    Ticket = workgroupScopedTicket,
                    EntityTargets = propertyChunk.ToArray()
                };

                // The delete response is not read, and nothing is added to the synced dictionary,
                // so deleted properties drop out of the result.
                ExecuteRequest(deleteExtendedPropertyRequest);
            });
        }
        #endregion
    }
}
