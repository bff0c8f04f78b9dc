// Stands in for System.Web.Services.Protocols.SoapHttpClientProtocol (.NET Framework System.Web.Services.dll), which .NET 10
// lacks: SOAP 1.1 document/literal/wrapped calls over HttpWebRequest with XmlSerializer, with the .NET Framework error rules
// (HTTP status >= 300 other than 400/500 -> WebException(ProtocolError) with the open response; soap:Fault -> SoapException;
// a body that is not text/xml -> InvalidOperationException).
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace System.Web.Services.Protocols
{
    public class SoapHttpClientProtocol : Component
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly ConcurrentDictionary<(Type, string), SoapMethod> methods = new ConcurrentDictionary<(Type, string), SoapMethod>();
        private readonly ConcurrentDictionary<object, PendingCall> pending = new ConcurrentDictionary<object, PendingCall>();
        private int timeout = 100000;

        public string Url { get; set; }

        public int Timeout
        {
            get { return timeout; }
            set { timeout = value < System.Threading.Timeout.Infinite ? System.Threading.Timeout.Infinite : value; }
        }

        /// <summary>
        /// Only the HTTP method and the timeout are set on the request here. The .NET Framework
        /// class also copies the proxy's settings, such as credentials and user agent, onto the
        /// request.
        /// </summary>
        protected virtual WebRequest GetWebRequest(Uri uri)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = "POST";
            request.Timeout = timeout;
            return request;
        }

        protected object[] Invoke(string methodName, object[] parameters)
        {
            return Invoke(methodName, parameters, null);
        }

        private object[] Invoke(string methodName, object[] parameters, PendingCall call)
        {
            SoapMethod method = methods.GetOrAdd((GetType(), methodName), key => new SoapMethod(key.Item1, key.Item2));
            WebRequest request = GetWebRequest(new Uri(Url));
            if (call != null)
                call.Request = request;
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "\"" + method.Action + "\"";

            byte[] body = method.WriteRequest(this, parameters);
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);

            WebResponse response;
            try
            {
                response = request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = e.Response;
            }

            HttpWebResponse httpResponse = response as HttpWebResponse;
            int status = httpResponse == null ? 200 : (int)httpResponse.StatusCode;
            if (status >= 300 && status != 400 && status != 500)
                throw new WebException($"The request failed with HTTP status {status}: {httpResponse.StatusDescription}.", null, WebExceptionStatus.ProtocolError, httpResponse);

            using (response)
            {
                string contentType = response.ContentType ?? string.Empty;
                if (!contentType.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
                {
                    string text = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    throw new InvalidOperationException($"Client found response content type of '{contentType}', but expected 'text/xml'.{Environment.NewLine}The request failed with the error message:{Environment.NewLine}--{Environment.NewLine}{text}{Environment.NewLine}--.");
                }
                return method.ReadResponse(response.GetResponseStream());
            }
        }

        protected IAsyncResult BeginInvoke(string methodName, object[] parameters, AsyncCallback callback, object asyncState)
        {
            Task<object[]> task = Task.Factory.StartNew(state => Invoke(methodName, parameters), asyncState, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
            if (callback != null)
                task.ContinueWith(t => callback(t), TaskScheduler.Default);
            return task;
        }

        /// <summary>Rethrows the exception of the call itself (not an AggregateException).</summary>
        protected object[] EndInvoke(IAsyncResult asyncResult)
        {
            return ((Task<object[]>)asyncResult).GetAwaiter().GetResult();
        }

        protected void InvokeAsync(string methodName, object[] parameters, SendOrPostCallback callback, object userState)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(userState);
            PendingCall call = new PendingCall();
            if (userState != null)
                pending[userState] = call;
            Task.Run(() =>
            {
                object[] results = null;
                Exception error = null;
                try { results = Invoke(methodName, parameters, call); }
                catch (Exception e) { error = e; }
                if (userState != null)
                    pending.TryRemove(userState, out _);
                operation.PostOperationCompleted(callback, new InvokeCompletedEventArgs(results, call.Cancelled ? null : error, call.Cancelled, userState));
            });
        }

        public void CancelAsync(object userState)
        {
            if (userState != null && pending.TryGetValue(userState, out PendingCall call))
            {
                call.Cancelled = true;
                call.Request?.Abort();
            }
        }

        private sealed class PendingCall
        {
            public volatile WebRequest Request;
            public volatile bool Cancelled;
        }

        /// <summary>The serializers and header members of one proxy method, built once.</summary>
        private sealed class SoapMethod
        {
            private readonly XmlSerializer requestSerializer;
            private readonly XmlSerializer responseSerializer;
            private readonly XmlSerializer[] headerSerializers;
            private readonly MemberInfo[] headerMembers;

            public string Action { get; }

            public SoapMethod(Type proxyType, string methodName)
            {
                MethodInfo method = proxyType.GetMethods().First(m => m.Name == methodName && m.IsDefined(typeof(SoapDocumentMethodAttribute)));
                SoapDocumentMethodAttribute soap = method.GetCustomAttribute<SoapDocumentMethodAttribute>();
                string bindingNs = proxyType.GetCustomAttribute<WebServiceBindingAttribute>().Namespace;
                Action = soap.Action;

                XmlReflectionImporter importer = new XmlReflectionImporter(bindingNs);
                importer.IncludeTypes(proxyType);
                XmlReflectionMember[] inMembers = method.GetParameters().Select(p => new XmlReflectionMember { MemberName = p.Name, MemberType = p.ParameterType, XmlAttributes = new XmlAttributes(p) }).ToArray();
                XmlReflectionMember[] outMembers = new[] { new XmlReflectionMember { MemberName = methodName + "Result", MemberType = method.ReturnType, XmlAttributes = new XmlAttributes(method.ReturnTypeCustomAttributes) } };
                headerMembers = method.GetCustomAttributes<SoapHeaderAttribute>().Select(h => proxyType.GetMember(h.MemberName, MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).First()).ToArray();

                Type[] headerTypes = headerMembers.Select(MemberType).Distinct().ToArray();
                XmlMapping[] mappings = new XmlMapping[] {
                    importer.ImportMembersMapping(methodName, soap.RequestNamespace, inMembers, true),
                    importer.ImportMembersMapping(methodName + "Response", soap.ResponseNamespace, outMembers, true) }
                    .Concat(headerTypes.Select(t => (XmlMapping)importer.ImportTypeMapping(t))).ToArray();
                XmlSerializer[] serializers = XmlSerializer.FromMappings(mappings);
                requestSerializer = serializers[0];
                responseSerializer = serializers[1];
                headerSerializers = headerMembers.Select(m => serializers[2 + Array.IndexOf(headerTypes, MemberType(m))]).ToArray();
            }

            private static Type MemberType(MemberInfo m)
            {
                return m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;
            }

            private static object MemberValue(MemberInfo m, object target)
            {
                return m is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)m).GetValue(target);
            }

            public byte[] WriteRequest(object proxy, object[] parameters)
            {
                MemoryStream stream = new MemoryStream();
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("soap", "Envelope", SoapNs);
                    writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                    object[] headers = headerMembers.Select(m => MemberValue(m, proxy)).ToArray();
                    if (headers.Any(h => h != null))
                    {
                        writer.WriteStartElement("Header", SoapNs);
                        for (int i = 0; i < headers.Length; i++)
                            if (headers[i] != null)
                                headerSerializers[i].Serialize(writer, headers[i]);
                        writer.WriteEndElement();
                    }
                    writer.WriteStartElement("Body", SoapNs);
                    requestSerializer.Serialize(writer, parameters);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                return stream.ToArray();
            }

            public object[] ReadResponse(Stream stream)
            {
                using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { IgnoreWhitespace = true }))
                {
                    reader.MoveToContent();
                    reader.ReadStartElement("Envelope", SoapNs);
                    // A Header in the response is skipped here. The .NET Framework class can read
                    // response headers back into the proxy's header members.
                    if (reader.IsStartElement("Header", SoapNs))
                        reader.Skip();
                    reader.ReadStartElement("Body", SoapNs);
                    if (reader.IsStartElement("Fault", SoapNs))
                    {
                        // Only the faultstring text reaches the SoapException here, as its
                        // message. The .NET Framework class also fills the exception's fault code,
                        // actor and detail from the fault.
                        XmlElement fault = (XmlElement)new XmlDocument().ReadNode(reader);
                        throw new SoapException(fault["faultstring"]?.InnerText);
                    }
                    return (object[])responseSerializer.Deserialize(reader);
                }
            }
        }
    }
}
