/*
 * Queries the postage endpoint for the choices and prices needed to build a letter. It first gets
 * zones for a country, then for a zone its offers, print types, papers, envelopes, service charge
 * and a total price. Each query is a form body "method=NAME&str=ARGS", with multiple arguments
 * joined by commas, posted through SendRequest. List replies hold <name> elements under the root,
 * with the id and cost in attributes; price replies are plain decimal text. Ids returned by one
 * call, such as a zone id, are the input to the next.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace PririVex.Rest
{
    public class PostageFunctions
    {
        /// <summary>
        /// Sent through Utils.ServiceUrl, so configuration can replace its scheme and host.
        /// </summary>
        private const string URLToPostageEndPoint = "http://www.postalletters.example/datagetpostage.asp";

        public PostageFunctions() 
        {
            // Static setting, as in Connect: it changes the allowed TLS versions for the whole
            // process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Returns one zone per &lt;name&gt; element that has a zoneid attribute and skips elements
        /// without one; an empty list yields an empty array. A reply that is not XML throws
        /// XmlException.
        /// </summary>
        public Zone[] GetZonesForCountry(int countryId)
        {
            var zones = new List<Zone>();

            var query = new StringBuilder();
            query.Append("method=getZonesLetterCanBeSentFrom&str=");
            query.Append(countryId);

            var response = SendRequest(query.ToString());

            var xml = new XmlDocument { XmlResolver = null };
            xml.LoadXml(response);

            var root = xml.DocumentElement;
            XmlNodeList nodes = root.SelectNodes("name");
            if (nodes != null)
            {
                foreach (XmlNode node in nodes)
                {
                    if (node.Attributes != null && node.Attributes["zoneid"] != null)
                        zones.Add(new Zone
                                      {
                                          ZoneName = node.InnerText,
                                          ZonedId = node.Attributes["zoneid"].Value
                                      });
                }
            }

            return zones.ToArray();

        }

        /// <summary>
        /// Offers are prefixed with a placeholder entry (ItemId "0", empty Name, Cost 0), but only
        /// when at least one offer came back: two offers give three entries, none gives an empty
        /// array. The offers read from the reply keep Cost 0, because no cost attribute is read
        /// here.
        /// </summary>
        public PrintType[] GetZoneOffers(int zoneId)
        {
            var types = new List<PrintType>();
            var offers = new List<PrintType>();

            var query = new StringBuilder();
            query.Append("method=getZoneOffers&str=");
            query.Append(zoneId);

            var response = SendRequest(query.ToString());

            var xml = new XmlDocument { XmlResolver = null };
            xml.LoadXml(response);

            var root = xml.DocumentElement;
            XmlNodeList nodes = root.SelectNodes("name");
            if (nodes != null)
            {
                foreach (XmlNode node in nodes)
                {
                    if (node.Attributes != null && node.Attributes["itemID"] != null)
                        types.Add(new PrintType
                                      {
                                          Name = node.InnerText,
                                          ItemId = node.Attributes["itemID"].Value,
                                      });
                }
            }
            if (types.Count > 0)
            {
                offers.Add(new PrintType
                               {
                                   Cost = 0,
                                   ItemId = "0",
                                   Name = ""
                               });
                offers.AddRange(types);
            }
            return offers.ToArray();

        }

        /// <summary>
        /// Returns the text of every &lt;name&gt; element with no attribute filter, keeping the
        /// reply's order and any duplicates.
        /// </summary>
        public string[] GetPrintTypes(int zoneId)
        {
            var types = new List<string>();

            var query = new StringBuilder();
            query.Append("method=getPrintType&str=");
            query.Append(zoneId);

            var response = SendRequest(query.ToString());

            var xml = new XmlDocument { XmlResolver = null };
            xml.LoadXml(response);

            var root = xml.DocumentElement;
            XmlNodeList nodes = root.SelectNodes("name");
            if (nodes != null)
            {
                foreach (XmlNode node in nodes)
                {
                    types.Add(node.InnerText);
                }
            }
            return types.ToArray();

        }

        /// <summary>
        /// printerType is URL-escaped because it is free text inside the form body; zone 12 with
        /// "A4 Colour" sends str=12,A4%20Colour. Each element with itemID must also have a cost
        /// attribute, which is parsed with '.' as the decimal separator.
        /// </summary>
        public PrintType[] GetPaperTypes(int zoneId, string printerType)
        {
            var types = new List<PrintType>();

            var query = new StringBuilder();
            query.Append("method=getPaperBasedOnZoneAndPrintType&str=");
            query.Append(zoneId);
            query.Append(",");
            query.Append(Uri.EscapeDataString(printerType));

            var response = SendRequest(query.ToString());

            var xml = new XmlDocument { XmlResolver = null };
            xml.LoadXml(response);

            var root = xml.DocumentElement;
            XmlNodeList nodes = root.SelectNodes("name");
            if (nodes != null)
            {
                foreach (XmlNode node in nodes)
                {
                    if (node.Attributes != null && node.Attributes["itemID"] != null)
                        types.Add(new PrintType
                                      {
                                          Name = node.InnerText,
                                          ItemId = node.Attributes["itemID"].Value,
                                          Cost =
                                              Convert.ToDecimal(node.Attributes["cost"].Value,
                                                                new NumberFormatInfo())
                                      });
                }
            }
            return types.ToArray();

        }

        /// <summary>
        /// Same reply shape as GetPaperTypes: each &lt;name&gt; with an itemID becomes an envelope
        /// with its culture-independent cost.
        /// </summary>
        public PrintType[] GetEnvelopes(int zoneId)
        {
            var types = new List<PrintType>();

            var query = new StringBuilder();
            query.Append("method=getEnvelopesPerZone&str=");
            query.Append(zoneId);

            var response = SendRequest(query.ToString());

            var xml = new XmlDocument { XmlResolver = null };
            xml.LoadXml(response);

            var root = xml.DocumentElement;
            XmlNodeList nodes = root.SelectNodes("name");
            if (nodes != null)
            {
                foreach (XmlNode node in nodes)
                {
                    if (node.Attributes != null && node.Attributes["itemID"] != null)
                        types.Add(new PrintType
                                      {
                                          Name = node.InnerText,
                                          ItemId = node.Attributes["itemID"].Value,
                                          Cost =
                                              Convert.ToDecimal(node.Attributes["cost"].Value,
                                                                new NumberFormatInfo())
                                      });
                }
            }
            return types.ToArray();

        }

        public Decimal GetServiceChargeByZone(int zoneId)
        {
            var query = new StringBuilder();
            query.Append("method=getServiceChargeBasedOnZone&str=");
            query.Append(zoneId);

            var response = SendRequest(query.ToString());

            // The whole reply body must be a number such as "1.25", read with '.' as the decimal
            // separator; any other text throws FormatException.
            return Convert.ToDecimal(response, new NumberFormatInfo());
        }

        /// <summary>
        /// The five ids are sent in this fixed order, so zone 3, paper 7, 2 pages, extras 0 and
        /// envelope 5 send str=3,7,2,0,5. The reply is parsed the same way as the service charge.
        /// </summary>
        public Decimal GetTotalForLetter(int zoneId, int paperType, int pages, int extrasId, int envelopeId)
        {
            var query = new StringBuilder();
            query.Append("method=getTotalForLetterByPages&str=");
            query.Append(zoneId);
            query.Append(",");
            query.Append(paperType);
            query.Append(",");
            query.Append(pages);
            query.Append(",");
            query.Append(extrasId);
            query.Append(",");
            query.Append(envelopeId);

            var response = SendRequest(query.ToString());

            return Convert.ToDecimal(response, new NumberFormatInfo());
        }

        /// <summary>
        /// Posts request as the form body and returns the reply text, including the body of an HTTP
        /// error reply. A WebException without a response, such as a timeout or DNS failure, does
        /// not match the filter and reaches the caller.
        /// </summary>
        public string SendRequest(string request)
        {
            string reply = "";

            var req = (HttpWebRequest)WebRequest.Create(Utils.ServiceUrl(URLToPostageEndPoint));
            // A WebProxy created with no address sends the request directly, bypassing the system
            // proxy.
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
