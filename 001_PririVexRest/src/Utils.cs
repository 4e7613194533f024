using System.IO;
using System.Net;

namespace PririVex.Rest{
    public class Utils
    {
        public static string GetUrlContents(string url, string request)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            string a = request;

            string r = "";

            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Proxy = new WebProxy();
            req.Method = "POST";
            req.ContentLength = a.Length;
            req.ContentType = "application/x-www-form-urlencoded";

            StreamWriter stOut = null;

            stOut = new StreamWriter(req.GetRequestStream());
            stOut.Write(a);
            stOut.Close();

            HttpWebResponse webResponse;
            try
            {
                webResponse = (HttpWebResponse)req.GetResponse();
            }
            catch (WebException wex)
            {
                webResponse = wex.Response as HttpWebResponse;
            }

            using (var responseReader = new StreamReader(webResponse.GetResponseStream()))
            {
                r = responseReader.ReadToEnd();
                responseReader.Close();
            }

            return r;
        }
    }
}
