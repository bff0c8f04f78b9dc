using System;
using System.Net;

namespace WelsaDex.Network
{
    /*
    * Utility that uses <typeref name="WebClient" /> but keeps cookies causing a truely 
    * stateful web client which is required when dealing with some ASP.NET heavy sites.
    */
    public class CookieAwareWebClient : WebClient
    {
        public CookieContainer CookieContainer { get; set; } = new CookieContainer();

        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);
            var httpRequest = request as HttpWebRequest;
            if(httpRequest != null)
            {
                // Every request uses the same container, so cookies set by a response are sent
                // with later requests.
                httpRequest.CookieContainer = this.CookieContainer;
            }
            return request;
        }
    }
}
