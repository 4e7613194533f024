/*
 * Shared HTTP helpers. ServiceUrl maps each hard-coded service address onto an optional configured
 * base. GetUrlContents makes a blocking form POST to any address and returns the reply text.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace PririVex.Rest{
    public class Utils
    {
        /// <summary>
        /// The service's address for url: the host program's appSettings key PostalLettersBaseUrl,
        /// where it is set, takes the place of the scheme and host that url is written with.
        /// </summary>
        public static string ServiceUrl(string url)
        {
            string baseUrl = ConfigurationManager.AppSettings["PostalLettersBaseUrl"];
            // TrimEnd drops a trailing '/' from the base so it joins the url's path and query,
            // e.g. /remote/filepostMulti.asp, with a single slash; the url's own scheme, host and
            // port are discarded. An empty setting is not null, so it yields only the path and
            // query.
            return baseUrl == null ? url : baseUrl.TrimEnd('/') + new Uri(url).PathAndQuery;
        }

        /// <summary>
        /// Handles requests and errors the same way as PostageFunctions.SendRequest, but url is
        /// used as given, without ServiceUrl. It sets the process-wide TLS versions itself because
        /// no constructor runs before this static call.
        /// </summary>
        public static string GetUrlContents(string url, string request)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            string reply = "";

            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Proxy = new WebProxy();
            req.Method = "POST";
            req.ContentLength = Encoding.UTF8.GetByteCount(request);
            req.ContentType = "application/x-www-form-urlencoded";

            StreamWriter stOut = null;

            stOut = new StreamWriter(req.GetRequestStream());
            stOut.Write(request);
            stOut.Close();

            HttpWebResponse webResponse;
            try
            {
                webResponse = (HttpWebResponse)req.GetResponse();
            }
            catch (WebException wex) when (wex.Response != null)
            {
                webResponse = wex.Response as HttpWebResponse;
            }

            using (var responseReader = new StreamReader(webResponse.GetResponseStream()))
            {
                reply = responseReader.ReadToEnd();
                responseReader.Close();
            }

            return reply;
        }
    }
}
