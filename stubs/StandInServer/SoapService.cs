// Stand-in for the two web services (the management service and the migration service) that cannot be reached here.
// One instance per service: reads the SOAP 1.1 envelope of an Execute call, deserializes the request with the proxy's
// own types (the same XmlSerializer mappings the SOAP client builds), checks the ticket and answers with a Response.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace StandInServer
{
    internal sealed partial class SoapService
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        // Tickets and signatures are HMACs under a key that lives as long as the process.
        private static readonly byte[] ProcessKey = RandomNumberGenerator.GetBytes(32);

        private readonly object gate = new object();
        private readonly Assembly assembly;
        private readonly string typeNamespace;
        private readonly Settings settings;
        private readonly XmlSerializer requestSerializer;
        private readonly XmlSerializer responseSerializer;
        private DateTime lastExpiration;

        public string Name { get; }

        public string Path { get; }

        public string LastHeaders { get; private set; } = string.Empty;

        // The body of the last request of each kind (ScheduleDeploymentProRequest, ...), so a test can check what the cmdlets sent.
        public System.Collections.Concurrent.ConcurrentDictionary<string, string> LastRequests { get; } = new System.Collections.Concurrent.ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public SoapService(string name, string path, Assembly assembly, string typeNamespace, string proxyTypeName, Settings settings)
        {
            Name = name;
            Path = path;
            this.assembly = assembly;
            this.typeNamespace = typeNamespace;
            this.settings = settings;

            // Built as the SOAP client builds them: importer over the proxy class (its class-level XmlIncludes),
            // members mappings of the wrapped Execute request and ExecuteResponse.
            Type proxyType = T(proxyTypeName);
            MethodInfo execute = proxyType.GetMethods().First(m => m.Name == "Execute" && m.GetParameters().Length == 1);
            string bindingNs = proxyType.GetCustomAttributes().Where(a => a.GetType().Name == "WebServiceBindingAttribute").Select(a => (string)a.GetType().GetProperty("Namespace").GetValue(a)).FirstOrDefault();
            XmlReflectionImporter importer = new XmlReflectionImporter(bindingNs);
            importer.IncludeTypes(proxyType);
            XmlReflectionMember[] inMembers = execute.GetParameters().Select(p => new XmlReflectionMember { MemberName = p.Name, MemberType = p.ParameterType, XmlAttributes = new XmlAttributes(p) }).ToArray();
            XmlReflectionMember[] outMembers = { new XmlReflectionMember { MemberName = "ExecuteResult", MemberType = execute.ReturnType, XmlAttributes = new XmlAttributes(execute.ReturnTypeCustomAttributes) } };
            XmlSerializer[] serializers = XmlSerializer.FromMappings(new XmlMapping[]
            {
                importer.ImportMembersMapping("Execute", bindingNs, inMembers, true),
                importer.ImportMembersMapping("ExecuteResponse", bindingNs, outMembers, true),
            });
            requestSerializer = serializers[0];
            responseSerializer = serializers[1];
        }

        public void Handle(HttpListenerContext context)
        {
            string body;
            int status = 200;
            try
            {
                string text = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                XmlDocument document = new XmlDocument { PreserveWhitespace = false };
                document.LoadXml(text);
                XmlElement envelope = document.DocumentElement;
                XmlElement header = Child(envelope, "Header");
                XmlElement soapBody = Child(envelope, "Body");
                XmlElement call = soapBody?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                if (call == null || call.LocalName != "Execute")
                {
                    throw new InvalidOperationException("Only the Execute operation is answered by the stand-in server.");
                }

                lock (gate)
                {
                    LastHeaders = header == null ? string.Empty : header.InnerXml;
                }

                object[] parameters;
                using (XmlReader reader = XmlReader.Create(new StringReader(text)))
                {
                    reader.MoveToContent();
                    reader.ReadToDescendant("Body", SoapNs);
                    reader.Read();
                    reader.MoveToContent();
                    parameters = (object[])requestSerializer.Deserialize(reader);
                }
                LastRequests[parameters[0]?.GetType().Name ?? string.Empty] = call.OuterXml;

                lock (gate)
                {
                    // Answered and written under the lock, so no other request changes the stored entities meanwhile.
                    object response = Dispatch(parameters[0]);
                    body = Envelope(w => responseSerializer.Serialize(w, new object[] { response }));
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                status = 500;
                string message = ex is InvalidOperationException && ex.InnerException != null ? ex.Message + " " + ex.InnerException.Message : ex.Message;
                body = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", message);
                    w.WriteEndElement();
                });
            }
            Program.Reply(context, status, "text/xml; charset=utf-8", body);
        }

        private static XmlElement Child(XmlElement parent, string localName)
        {
            return parent?.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == localName && e.NamespaceURI == SoapNs);
        }

        private static string Envelope(Action<XmlWriter> writeBody)
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(new StringWriter(text), new XmlWriterSettings { OmitXmlDeclaration = false }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, XmlSchema.InstanceNamespace);
                w.WriteAttributeString("xmlns", "xsd", null, XmlSchema.Namespace);
                w.WriteStartElement("soap", "Body", SoapNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            // StringWriter reports utf-16; the body is sent as UTF-8.
            return text.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        private object Dispatch(object request)
        {
            string kind = request.GetType().Name;
            if (kind == "LoginRequest" || kind == "AuthenticateRequest")
            {
                return SignIn(request);
            }

            object ticket = Get(request, "Ticket");
            string ticketError = CheckTicket(ticket);
            if (ticketError != null)
            {
                return Failure(ticketError, "The ticket is " + (ticket == null ? "missing." : ticketError == "TicketExpired" ? "expired." : "invalid."), "Ticket");
            }

            switch (kind)
            {
                case "CreateRequest": return Create(request, ticket);
                case "RetrieveRequest": return Retrieve(request);
                case "UpdateRequest": return Update(request, ticket);
                case "DeleteRequest": return Delete(request);
                case "ScalarRetrieveRequest": return ScalarRetrieve(request);
                case "BindOrganizationRequest": return BindOrganization(request, ticket);
                default: return Special(kind, request, ticket);
            }
        }

        #region Sign-in and tickets

        private Guid AccountId
        {
            get { return new Guid(MD5.HashData(Encoding.UTF8.GetBytes((settings.UserName ?? string.Empty).ToLowerInvariant()))); }
        }

        private object SignIn(object request)
        {
            string email = Get(request, "EmailAddress") as string;
            string password = Get(request, "Password") as string;
            if (!string.Equals(email, settings.UserName, StringComparison.OrdinalIgnoreCase) || password != settings.Password)
            {
                return Failure(FirstMember("ErrorCode", "AccessDenied", "AccountAccessDenied"), "The email address or the password is not valid.", "Password");
            }

            object impersonate = Get(request, "ImpersonateUserId") ?? Get(request, "ImpersonateSystemUserId");
            Guid impersonateId = impersonate is Guid g ? g : Guid.Empty;
            if (impersonateId != Guid.Empty && impersonateId != AccountId)
            {
                return Failure("AccountCannotImpersonate", "The account cannot impersonate another user.", "ImpersonateUserId");
            }

            object ticket = New("Ticket");
            Set(ticket, "SystemUserId", AccountId);
            Set(ticket, "UserId", AccountId);
            if (impersonateId != Guid.Empty)
            {
                Set(ticket, "ImpersonatingUserId", AccountId);
            }
            Set(ticket, "OrganizationId", Get(request, "OrganizationId"));
            Set(ticket, "WorkgroupId", Get(request, "WorkgroupId"));
            DateTime now = DateTime.UtcNow;
            DateTime expiration = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc).AddDays(1);
            // Each sign-in expires at least a second after the one before, so no two tickets (hashes included) are alike.
            lastExpiration = expiration > lastExpiration ? expiration : lastExpiration.AddSeconds(1);
            Set(ticket, "ExpirationDate", lastExpiration);
            Set(ticket, "Hash", Hash(ticket));

            object response = New(request.GetType().Name.Replace("Request", "Response"));
            Set(response, "Ticket", ticket);
            return response;
        }

        private object BindOrganization(object request, object ticket)
        {
            // A ticket is bound only to a stored workgroup (organizations are any entity's OrganizationId, not all stored).
            if (Get(request, "WorkgroupId") is Guid workgroupId && workgroupId != Guid.Empty && Find("Workgroup", workgroupId) == null)
            {
                return Failure(FirstMember("ErrorCode", "NotFoundInDatabase", "EntityInstanceNotFound"), string.Format("No Workgroup with Id {0} was found.", workgroupId), "WorkgroupId");
            }
            object bound = Copy(ticket);
            Set(bound, "OrganizationId", Get(request, "OrganizationId"));
            Set(bound, "WorkgroupId", Get(request, "WorkgroupId"));
            Set(bound, "Hash", Hash(bound));
            object response = New("BindOrganizationResponse");
            Set(response, "Ticket", bound);
            return response;
        }

        // The hash signs every other field of the ticket, so a changed or made-up ticket fails the check.
        private static string Hash(object ticket)
        {
            string text = string.Join("|", ticket.GetType().GetProperties().Where(p => p.Name != "Hash" && p.CanRead && p.GetIndexParameters().Length == 0)
                .OrderBy(p => p.Name, StringComparer.Ordinal)
                .Select(p => p.Name + "=" + Format(p.GetValue(ticket))));
            return Convert.ToBase64String(HMACSHA256.HashData(ProcessKey, Encoding.UTF8.GetBytes(text)));
        }

        private static string Format(object value)
        {
            if (value is DateTime d)
            {
                return Query.ToUtc(d).Ticks.ToString(CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string CheckTicket(object ticket)
        {
            if (ticket == null)
            {
                return "TicketMissing";
            }
            if (!string.Equals(Get(ticket, "Hash") as string, Hash(ticket), StringComparison.Ordinal))
            {
                return "TicketInvalid";
            }
            return Get(ticket, "ExpirationDate") is DateTime expiration && Query.ToUtc(expiration) < DateTime.UtcNow ? "TicketExpired" : null;
        }

        internal static string Sign(string data)
        {
            return Convert.ToBase64String(HMACSHA256.HashData(ProcessKey, Encoding.UTF8.GetBytes(data ?? string.Empty)));
        }

        #endregion

        #region Reflection over the proxy types

        internal Type T(string name)
        {
            return assembly.GetType(typeNamespace + "." + name);
        }

        internal object New(string name)
        {
            Type type = T(name) ?? throw new InvalidOperationException(string.Format("The proxy has no type {0}.{1}.", typeNamespace, name));
            return Activator.CreateInstance(type);
        }

        internal static PropertyInfo Prop(object target, string name)
        {
            if (target == null || name == null)
            {
                return null;
            }
            Type type = target.GetType();
            return type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
                ?? type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                // The name the service knows is the element name on the wire (e.g. EmailSuccessSpecified for EmailSuccessSpecified1).
                ?? type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.GetCustomAttributes<XmlElementAttribute>().Any(a => a.ElementName == name));
        }

        internal static object Get(object target, string name)
        {
            PropertyInfo property = Prop(target, name);
            return property != null && property.CanRead && property.GetIndexParameters().Length == 0 ? property.GetValue(target) : null;
        }

        // Sets a property if the type has it, converting the value to the property type; a value that does not fit is skipped.
        internal static bool Set(object target, string name, object value)
        {
            PropertyInfo property = Prop(target, name);
            if (property == null || !property.CanWrite)
            {
                return false;
            }
            object converted = value;
            if (value != null && !property.PropertyType.IsInstanceOfType(value))
            {
                if (property.PropertyType.IsArray && value is System.Collections.IEnumerable items && !(value is string))
                {
                    converted = ToArray(property.PropertyType.GetElementType(), items.Cast<object>());
                }
                else if (!Query.TryCoerce(value, property.PropertyType, out converted))
                {
                    return false;
                }
            }
            if (converted == null && property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
            {
                return false;
            }
            property.SetValue(target, converted);
            // XmlSerializer writes an optional value only when its "<Name>Specified" flag is set.
            PropertyInfo specified = target.GetType().GetProperty(property.Name + "Specified");
            if (specified != null && specified.PropertyType == typeof(bool) && specified.CanWrite)
            {
                specified.SetValue(target, converted != null);
            }
            return true;
        }

        internal static Array ToArray(Type elementType, IEnumerable<object> items)
        {
            List<object> list = items.ToList();
            Array array = Array.CreateInstance(elementType, list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                array.SetValue(list[i], i);
            }
            return array;
        }

        internal static object Copy(object source)
        {
            object copy = Activator.CreateInstance(source.GetType());
            foreach (PropertyInfo property in source.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                property.SetValue(copy, property.GetValue(source));
            }
            return copy;
        }

        // The first of the given member names that the proxy's enum defines (member names differ between the two proxies).
        internal string FirstMember(string enumName, params string[] names)
        {
            Type type = T(enumName);
            return names.FirstOrDefault(n => type != null && Enum.GetNames(type).Contains(n)) ?? names.Last();
        }

        internal object Error(string errorCode, string message, string property = null, object entity = null, object entityTarget = null)
        {
            object error = New("ProcessingError");
            Type codeType = T("ErrorCode");
            if (codeType != null)
            {
                string member = Enum.GetNames(codeType).FirstOrDefault(n => n == errorCode) ?? Enum.GetNames(codeType).FirstOrDefault(n => n == "Unknown");
                if (member != null)
                {
                    Set(error, "ErrorCode", Enum.Parse(codeType, member));
                }
            }
            Set(error, "Message", message ?? string.Empty);
            Set(error, "Property", property);
            Set(error, "Entity", entity);
            Set(error, "EntityTarget", entityTarget);
            return error;
        }

        internal object Failure(string errorCode, string message, string property = null)
        {
            object failure = New("FailureResponse");
            Set(failure, "ProcessingError", Error(errorCode, message, property));
            return failure;
        }

        // A response carrying processing errors where its type has them, else a FailureResponse with the first one.
        internal object Errors(string responseName, List<object> errors)
        {
            Type type = T(responseName);
            if (type != null && type.GetProperty("ProcessingErrors") != null)
            {
                object response = Activator.CreateInstance(type);
                Set(response, "ProcessingErrors", errors);
                return response;
            }
            object failure = New("FailureResponse");
            Set(failure, "ProcessingError", errors[0]);
            return failure;
        }

        #endregion
    }
}
