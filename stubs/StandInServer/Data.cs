// Stand-in for the two web services (the management service and the migration service) that cannot be reached here.
// The data requests on an in-memory store, generic over the proxies' Entity subclasses: create, retrieve (conditions,
// inner joins, orders, offset and count), scalar retrieve, update and delete.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace StandInServer
{
    internal sealed class ServiceError : Exception
    {
        public ServiceError(string errorCode, string message, string property = null) : base(message)
        {
            ErrorCode = errorCode;
            Property = property;
        }

        public string ErrorCode { get; }

        public string Property { get; }
    }

    internal sealed partial class SoapService
    {
        private const string MainKey = "\0";

        // Stored entities by entity name (the class name, as the cmdlets send it in EntityName).
        private readonly Dictionary<string, List<object>> store = new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);

        private List<object> Table(string entityName)
        {
            if (!store.TryGetValue(entityName ?? string.Empty, out List<object> table))
            {
                table = new List<object>();
                store[entityName ?? string.Empty] = table;
            }
            return table;
        }

        private static DateTime Now()
        {
            DateTime now = DateTime.UtcNow;
            return new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
        }

        private static IEnumerable<object> Items(object value)
        {
            return value is IEnumerable items && !(value is string) ? items.Cast<object>().Where(i => i != null) : Enumerable.Empty<object>();
        }

        // The key of a stored entity: its Id, or the MailboxId of one without an Id (MailboxStat, one per mailbox).
        private static Guid IdOf(object entity)
        {
            return Get(entity, Prop(entity, "Id") == null ? "MailboxId" : "Id") is Guid id ? id : Guid.Empty;
        }

        private object Find(string entityName, Guid id)
        {
            return Table(entityName).FirstOrDefault(e => IdOf(e) == id);
        }

        private static void Stamp(object entity, DateTime now, object created, int version)
        {
            foreach (string name in new[] { "Created", "CreateDate" })
            {
                Set(entity, name, created ?? now);
            }
            foreach (string name in new[] { "Updated", "UpdateDate" })
            {
                Set(entity, name, now);
            }
            Set(entity, "Version", version);
        }

        private object Create(object request, object ticket)
        {
            List<object> entities = Items(Get(request, "Entities")).ToList();
            List<object> errors = new List<object>();
            foreach (object entity in entities)
            {
                if (IdOf(entity) != Guid.Empty && (Find(entity.GetType().Name, IdOf(entity)) != null || entities.Count(e => e.GetType() == entity.GetType() && IdOf(e) == IdOf(entity)) > 1))
                {
                    errors.Add(Error(FirstMember("ErrorCode", "DuplicatedEntityNotAllowed", "EntityCannotCreate"), string.Format("A {0} with Id {1} already exists.", entity.GetType().Name, IdOf(entity)), "Id", entity));
                }
            }
            if (errors.Count > 0)
            {
                return Errors("CreateResponse", errors);
            }

            DateTime now = Now();
            foreach (object entity in entities)
            {
                if (IdOf(entity) == Guid.Empty)
                {
                    Set(entity, "Id", Guid.NewGuid());
                }
                Stamp(entity, now, null, 1);
                OwnOrganization(entity, ticket, now);
                Table(entity.GetType().Name).Add(entity);
            }
            object response = New("CreateResponse");
            Set(response, "Entities", entities);
            return response;
        }

        // A customer or workgroup created without its own organization gets a new stored Organization; other entities
        // without an organization take the ticket's; the creator is the ticket's user.
        private void OwnOrganization(object entity, object ticket, DateTime now)
        {
            string own = entity.GetType().Name == "Customer" ? "OrganizationId" : entity.GetType().Name == "Workgroup" ? "WorkgroupOrganizationId" : null;
            if (own != null && Get(entity, own) is Guid ownId && ownId == Guid.Empty && T("Organization") != null)
            {
                object organization = New("Organization");
                Set(organization, "Id", Guid.NewGuid());
                Set(organization, "Name", Get(entity, "CompanyName") ?? Get(entity, "Name"));
                Stamp(organization, now, null, 1);
                Table("Organization").Add(organization);
                Set(entity, own, IdOf(organization));
            }
            else if (Get(entity, "OrganizationId") is Guid organizationId && organizationId == Guid.Empty)
            {
                Set(entity, "OrganizationId", Get(ticket, "OrganizationId"));
            }
            if (Get(entity, "CreatedBySystemUserId") is Guid creator && creator == Guid.Empty)
            {
                Set(entity, "CreatedBySystemUserId", Get(ticket, "SystemUserId") ?? Get(ticket, "UserId"));
            }
        }

        private object Update(object request, object ticket)
        {
            List<object> entities = Items(Get(request, "Entities")).ToList();
            List<object> errors = entities.Where(e => Find(e.GetType().Name, IdOf(e)) == null)
                .Select(e => Error(FirstMember("ErrorCode", "UpdateFailed", "EntityInstanceNotFound"), string.Format("No {0} with Id {1} was found.", e.GetType().Name, IdOf(e)), "Id", e)).ToList();
            if (errors.Count > 0)
            {
                return Errors("UpdateResponse", errors);
            }

            DateTime now = Now();
            foreach (object entity in entities)
            {
                List<object> table = Table(entity.GetType().Name);
                int index = table.FindIndex(e => IdOf(e) == IdOf(entity));
                object stored = table[index];
                Stamp(entity, now, Get(stored, "Created") ?? Get(stored, "CreateDate"), Convert.ToInt32(Get(stored, "Version") ?? 0, CultureInfo.InvariantCulture) + 1);
                table[index] = entity;
            }
            object response = New("UpdateResponse");
            Set(response, "Entities", entities);
            return response;
        }

        private object Delete(object request)
        {
            List<object> targets = Items(Get(request, "EntityTargets")).ToList();
            List<object> errors = targets.Where(t => !(Get(t, "Id") is Guid id) || Find(Get(t, "EntityName") as string, id) == null)
                .Select(t => Error(FirstMember("ErrorCode", "DeleteFailed", "EntityInstanceNotFound"), string.Format("No {0} with Id {1} was found.", Get(t, "EntityName"), Get(t, "Id")), "Id", null, t)).ToList();
            if (errors.Count > 0)
            {
                return Errors("DeleteResponse", errors);
            }

            foreach (object target in targets)
            {
                Table(Get(target, "EntityName") as string).RemoveAll(e => IdOf(e) == (Guid)Get(target, "Id"));
            }
            object response = New("DeleteResponse");
            Set(response, "DeletedRecordCount", targets.Count);
            return response;
        }

        private object Retrieve(object request)
        {
            try
            {
                IEnumerable<object> entities = Order(Select(request), Get(request, "Orders") ?? Get(request, "SearchOrders"));
                entities = Page(entities, request);
                object response = New("RetrieveResponse");
                Set(response, "Entities", entities.ToList());
                return response;
            }
            catch (ServiceError error)
            {
                return Failure(error.ErrorCode, error.Message, error.Property);
            }
        }

        private static IEnumerable<T> Page<T>(IEnumerable<T> items, object request)
        {
            int offset = Convert.ToInt32(Get(request, "Offset") ?? 0, CultureInfo.InvariantCulture);
            int count = Convert.ToInt32(Get(request, "Count") ?? 0, CultureInfo.InvariantCulture);
            items = items.Skip(Math.Max(0, offset));
            return count > 0 ? items.Take(count) : items;
        }

        // The main entities that meet the request's condition, after its joins. Every join type is answered as an inner join:
        // the cmdlets put their filters on a joined entity into the join's condition, also for Left joins.
        private List<object> Select(object request)
        {
            string entityName = Get(request, "EntityName") as string;
            if (string.IsNullOrEmpty(entityName))
            {
                throw new ServiceError("PropertyMustBeSet", "EntityName must be set.", "EntityName");
            }
            KnownEntity(entityName);
            IEnumerable<Dictionary<string, object>> rows = Table(entityName).Select(e => new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { MainKey, e }, { entityName, e } }).ToList();
            foreach (object join in Items(Get(request, "Joins")))
            {
                string otherName = Get(join, "OtherEntityName") as string;
                KnownEntity(otherName);
                string alias = Get(join, "OtherEntityAlias") as string ?? otherName;
                object joinCondition = Get(join, "Condition");
                List<object> others = Table(otherName).ToList();
                rows = rows.SelectMany(row => others.Select(o => new Dictionary<string, object>(row, StringComparer.OrdinalIgnoreCase) { [alias] = o }).Where(r => Matches(joinCondition, r))).ToList();
            }
            object condition = Get(request, "Condition") ?? Get(request, "SearchCondition");
            IEnumerable<object> selected = rows.Where(r => Matches(condition, r)).Select(r => r[MainKey]);
            return (Get(request, "ApplyDistinct") is true || Items(Get(request, "Joins")).Any() == false ? selected.Distinct() : selected).ToList();
        }

        private void KnownEntity(string entityName)
        {
            Type type = T(entityName ?? string.Empty);
            if (type == null || type.IsAbstract || type.BaseType == null || !type.IsSubclassOf(T("Entity")))
            {
                throw new ServiceError("EntityNotFound", string.Format("There is no entity {0}.", entityName), "EntityName");
            }
        }

        private static IEnumerable<object> Order(IEnumerable<object> entities, object orders)
        {
            IOrderedEnumerable<object> ordered = null;
            foreach (object order in Items(orders))
            {
                string name = Get(order, "PropertyName") as string;
                bool ascending = !(Get(order, "IsAscending") is false);
                Comparer<object> comparer = Comparer<object>.Create(Query.Compare);
                Func<object, object> key = e => Value(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { MainKey, e } }, name);
                ordered = ordered == null
                    ? (ascending ? entities.OrderBy(key, comparer) : entities.OrderByDescending(key, comparer))
                    : (ascending ? ordered.ThenBy(key, comparer) : ordered.ThenByDescending(key, comparer));
            }
            return ordered ?? entities;
        }

        // A property value of a row: "Name" is the main entity's, "Alias.Name" that of a joined entity (or of the main one by its name).
        private static object Value(Dictionary<string, object> row, string name)
        {
            return Value(row, name, out _);
        }

        private static object Value(Dictionary<string, object> row, string name, out Type type)
        {
            type = null;
            object target = row[MainKey];
            string property = name ?? string.Empty;
            int dot = property.IndexOf('.');
            if (dot > 0 && row.TryGetValue(property.Substring(0, dot), out object joined))
            {
                target = joined;
                property = property.Substring(dot + 1);
            }
            if (target == null)
            {
                return null;
            }
            PropertyInfo info = Prop(target, property);
            if (info == null)
            {
                throw new ServiceError("PropertyNotFound", string.Format("{0} has no property {1}.", target.GetType().Name, property), name);
            }
            type = info.PropertyType;
            object value = info.GetValue(target);
            if (IsHolder(value))
            {
                value = Get(value, "Value");
                type = value?.GetType() ?? typeof(string);
            }
            return value;
        }

        // A typed value holder (ValueString, SqlVariantString, ...) compares by the value it holds.
        private static bool IsHolder(object value)
        {
            string typeName = value?.GetType().Name;
            return typeName != null && (typeName.StartsWith("Value", StringComparison.Ordinal) || typeName.StartsWith("SqlVariant", StringComparison.Ordinal)) && Prop(value, "Value") != null;
        }

        // A condition (AND of its filters unless IsOrCondition); an empty condition matches everything.
        private bool Matches(object condition, Dictionary<string, object> row)
        {
            if (condition == null)
            {
                return true;
            }
            IEnumerable<bool> results = Items(Get(condition, "Filters") ?? Get(condition, "SearchFilters")).Select(f => FilterMatches(f, row));
            return Get(condition, "IsOrCondition") is true ? !results.Any() || results.Any(r => r) : results.All(r => r);
        }

        private static bool FilterMatches(object filter, Dictionary<string, object> row)
        {
            string name = Get(filter, "PropertyName") as string;
            string op = Convert.ToString(Get(filter, "ComparisonOperator"), CultureInfo.InvariantCulture);
            object left = Value(row, name, out Type type);
            string otherName = Get(filter, "OtherPropertyName") as string;
            object right = otherName != null ? Value(row, otherName) : Get(filter, "Value");
            List<object> values = Get(filter, "Values") is IEnumerable list && !(Get(filter, "Values") is string) ? list.Cast<object>().ToList() : null;
            right = IsHolder(right) ? Get(right, "Value") : right;
            values = values?.Select(v => IsHolder(v) ? Get(v, "Value") : v).ToList();
            if (type != null)
            {
                right = Coerce(right, type);
                values = values?.Select(v => Coerce(v, type)).ToList();
            }

            switch (op)
            {
                case "Equals":
                    return right == null ? left == null : left != null && Query.Compare(left, right) == 0;
                case "DoesNotEqual":
                case "NotEquals":
                    return right == null ? left != null : left != null && Query.Compare(left, right) != 0;
                case "LessThan":
                    return left != null && right != null && Query.Compare(left, right) < 0;
                case "GreaterThan":
                    return left != null && right != null && Query.Compare(left, right) > 0;
                case "LessThanEqualTo":
                case "LessThanOrEqual":
                    return left != null && right != null && Query.Compare(left, right) <= 0;
                case "GreaterThanEqualTo":
                case "GreaterThanOrEqual":
                    return left != null && right != null && Query.Compare(left, right) >= 0;
                case "Like":
                case "Wildcard":
                    return Query.Like(left, right);
                case "NotLike":
                case "NotWildcard":
                    return left != null && !Query.Like(left, right);
                case "Contains":
                case "In":
                    // Both are sent with a list of values (SQL IN).
                    return left != null && values != null && values.Any(v => Query.Compare(left, v) == 0);
                default:
                    throw new ServiceError("ComparisonInvalid", string.Format("The comparison {0} is not supported.", op), name);
            }
        }

        private static object Coerce(object value, Type type)
        {
            return Query.TryCoerce(value, type, out object converted) ? converted : value;
        }

        // COUNT over the selected entities, the one aggregate the cmdlets send.
        private object ScalarRetrieve(object request)
        {
            try
            {
                List<object> entities = Select(request);
                object result = New("ScalarResult");
                Set(result, "Values", Items(Get(request, "Expressions")).Select(x => Count(x.ToString(), entities)).ToList());
                object response = New("ScalarRetrieveResponse");
                Set(response, "ScalarResults", new List<object> { result });
                return response;
            }
            catch (ServiceError error)
            {
                return Failure(error.ErrorCode, error.Message, error.Property);
            }
        }

        private static Dictionary<string, object> Row(object entity)
        {
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { MainKey, entity }, { entity.GetType().Name, entity } };
        }

        private static object Count(string expression, List<object> entities)
        {
            Match match = Regex.Match(expression ?? string.Empty, @"^\s*COUNT\s*\(\s*([^)]*?)\s*\)\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                throw new ServiceError("PropertyCannotAggregate", string.Format("The expression {0} is not supported.", expression), expression);
            }
            return entities.Count(e => Value(Row(e), match.Groups[1].Value) != null);
        }
    }
}
