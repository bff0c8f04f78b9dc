using System.Net;

namespace WelsaDex.Network
{
    /// <summary>
    /// An HTTP request together with the settings it is sent with.
    /// </summary>
    public class HttpClient
    {
        public WebRequest Request { get; set; }

        public string RequestContentType { get; set; }

        public string RequestMethod { get; set; }

        public ICredentials Credentials { get; set; }

        public WebHeaderCollection RequestHeaders { get; set; }
    }
}
