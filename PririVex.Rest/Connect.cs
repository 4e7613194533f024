/*
 * Sends a letter, built as XML, to the postal service's letter endpoint over HTTP and turns the
 * XML reply into a LetterSendResponse. A send can block until the reply arrives or run through
 * WebClient in the background. The background completion handlers translate the result and raise
 * LetterSendingComplete, and WebClient's upload progress is relayed as LetterSendingProgress.
 * Every request address passes through Utils.ServiceUrl, so a configured base URL redirects all of
 * them. A background send that fails reaches subscribers as a response holding one error with code
 * "0", not as an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace PririVex.Rest
{
    public class Connect
    {
        /// <summary>
        /// Signature for LetterSendingComplete: subscribers get either the translated reply or an
        /// error-only response.
        /// </summary>
        public delegate void LetterSendingCompleteEventHandler(LetterSendResponse e);

        public Connect() 
        {
            // SecurityProtocol is a static ServicePointManager setting, so constructing any
            // Connect changes the allowed TLS versions for every later HTTP connection in the
            // process, not just this object's.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Raised by SendLetterWithResponseObject and by both background completion handlers, only
        /// when at least one handler is attached; SendLetter itself never raises it.
        /// </summary>
        public event LetterSendingCompleteEventHandler LetterSendingComplete;
        /// <summary>
        /// Relays WebClient upload progress for both background sends; the sender passed on is the
        /// WebClient, not this Connect.
        /// </summary>
        public event UploadProgressChangedEventHandler LetterSendingProgress;

        /// <summary>
        /// Blocking send that posts the XML, parses the reply, notifies LetterSendingComplete
        /// subscribers synchronously on the calling thread, and then returns that same response
        /// object.
        /// </summary>
        public LetterSendResponse SendLetterWithResponseObject(LetterEntity letterEntityToSend)
        {
            var response = SendLetter(letterEntityToSend);
            
            var letterResponse = TranslateLetterResponse(response);

            if (LetterSendingComplete != null)
            {
                LetterSendingComplete(letterResponse);
            }

            return letterResponse;
        }

        /// <summary>
        /// Copies the root's LetterID, LetterTo, LetterCost, FundsLeft and Status children into the
        /// response, leaving any that are missing at null or 0. Turns each errMessage under Err
        /// into a LetterErrors that carries its code attribute. Errors is always set, to an empty
        /// array when there are none. LoadXml throws XmlException if the reply is not well-formed
        /// XML.
        /// </summary>
        private static LetterSendResponse TranslateLetterResponse(string letterXMLResponse)
        {
            var errors = new List<LetterErrors>();

            var response = new LetterSendResponse();

            // A null XmlResolver stops the parser from fetching external DTDs or entities named in
            // the reply.
            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(letterXMLResponse);

            var root = doc.DocumentElement;
            if (root != null)
            {
                // A bare name in SelectSingleNode matches only direct children of the root, so
                // nested elements of the same name are not read.
                if (root.SelectSingleNode("LetterID") != null)
                {
                    XmlNode letterIdNode = root.SelectSingleNode("LetterID");
                    if (letterIdNode != null) response.LetterId = letterIdNode.InnerText;
                }
                if (root.SelectSingleNode("LetterTo") != null)
                {
                    XmlNode letterToNode = root.SelectSingleNode("LetterTo");
                    if (letterToNode != null) response.LetterTo = letterToNode.InnerText;
                }
                if (root.SelectSingleNode("LetterCost") != null)
                {
                    XmlNode letterCostNode = root.SelectSingleNode("LetterCost");
                    // A NumberFormatInfo made with new is culture-independent and uses '.' as the
                    // decimal separator, so "12.50" reads as 12.5 on any machine; an empty or
                    // non-numeric value throws FormatException.
                    if (letterCostNode != null) response.LetterCost = Convert.ToDecimal(letterCostNode.InnerText,new System.Globalization.NumberFormatInfo());
                }
                if (root.SelectSingleNode("FundsLeft") != null)
                {
                    XmlNode fundsLeftInAccountNode = root.SelectSingleNode("FundsLeft");

                    // An empty FundsLeft element is skipped, which leaves FundLeftInUsersAccount
                    // at 0.
                    if (fundsLeftInAccountNode != null && fundsLeftInAccountNode.InnerText != String.Empty)
                        response.FundLeftInUsersAccount =
                        Convert.ToDecimal(fundsLeftInAccountNode.InnerText,new System.Globalization.NumberFormatInfo());
                }
                if (root.SelectSingleNode("Status") != null)
                {
                    XmlNode statusNode = root.SelectSingleNode("Status");
                    if (statusNode != null) response.Status = statusNode.InnerText;
                }
                if (root.SelectSingleNode("Err") != null)
                {
                    XmlNode errorNode = root.SelectSingleNode("Err");

                    if (errorNode != null)
                    {
                        XmlNodeList errorMessageNodes = errorNode.SelectNodes("errMessage");

                        if (errorMessageNodes != null)
                        {
                            foreach (XmlNode node in errorMessageNodes)
                            {
                                // Each errMessage needs a code attribute, because
                                // Attributes["code"] is null without one and reading Value then
                                // throws NullReferenceException.
                                errors.Add(new LetterErrors
                                {
                                    ErrorMessage = node.InnerText,
                                    ErrorCode = node.Attributes["code"].Value
                                });
                            }
                        }
                    }
                }
            }

            response.Errors = errors.ToArray();

            return response;
        }

        /// <summary>
        /// Posts the entity's serialized XML through SendLetter(string) and returns the raw reply
        /// text without parsing it.
        /// </summary>
        public string SendLetter(LetterEntity letterEntityToSend)
        {
            return SendLetter(letterEntityToSend.XMLData);
        }

        /// <summary>
        /// Returns at once; the reply arrives later in ClientUploadStringCompleted, which raises
        /// LetterSendingComplete. Each call gets its own WebClient because one WebClient can run
        /// only one operation at a time.
        /// </summary>
        public void SendLetterWithProgress(LetterEntity letterEntityToSend)
        {
            string toSend = letterEntityToSend.XMLData;

            var client = new WebClient();
            const string stringToPostTo = "https://www.postalletters.example/remote/filepostMulti.asp";

            // Utils.ServiceUrl lets configuration replace the scheme and host while this path and
            // query are kept.
            var uri = new Uri(Utils.ServiceUrl(stringToPostTo));
            client.UploadStringCompleted += ClientUploadStringCompleted;
            client.UploadProgressChanged += ClientUploadProgressChanged;
            client.UploadStringAsync(uri, "POST", toSend);
            
        }

        /// <summary>
        /// Uploads the file at the given path in the background as a multipart POST; the completion
        /// passes the server's reply text to LetterSendingComplete as Status.
        /// </summary>
        public void UploadPdfWithProgress(string file)
        {
            var client = new WebClient();
            var uri = new Uri(Utils.ServiceUrl("https://www.postalletters.example/UploadFileAPI.ASPX?filename=printerfile.pdf"));
            client.UploadFileCompleted += ClientUploadFileCompleted;
            client.UploadProgressChanged += ClientUploadProgressChanged;
            client.UploadFileAsync(uri, file);
        }

        void ClientUploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            if (LetterSendingComplete != null)
            {
                // A send that failed has no reply to read, so its error is handed on instead.
                if (e.Error != null)
                {
                    LetterSendingComplete(ErrorResponse(e.Error));
                    return;
                }
                // Reading e.Result rethrows the operation's error, so it is read only after the
                // Error check above.
                var xml = e.Result;
                var reply = TranslateLetterResponse(xml);
                LetterSendingComplete(reply);
            }
                
        }

        /// <summary>
        /// Handles completion of UploadPdfWithProgress. A successful reply gets an empty Errors
        /// array, as parsed replies do, so subscribers can test Errors.Length the same way for both
        /// kinds.
        /// </summary>
        void ClientUploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            if (LetterSendingComplete != null)
            {
                // The upload's reply is no letter, so it is handed on as the status.
                LetterSendingComplete(e.Error != null ? ErrorResponse(e.Error)
                    : new LetterSendResponse { Status = Encoding.UTF8.GetString(e.Result), Errors = new LetterErrors[0] });
            }
        }

        /// <summary>
        /// Wraps an exception as a response with a single error (code "0", the exception's message)
        /// and all other fields at their defaults; SoapConnect also uses it for failed uploads.
        /// </summary>
        internal static LetterSendResponse ErrorResponse(Exception error)
        {
            return new LetterSendResponse { Errors = new[] { new LetterErrors { ErrorCode = "0", ErrorMessage = error.Message } } };
        }

        void ClientUploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            if (LetterSendingProgress != null)
            {
                LetterSendingProgress(sender, e);
            }
        }

        /// <summary>
        /// Blocking POST of xmlData to the letter endpoint that returns the reply body as text. The
        /// XML is written unencoded as the body, under the form-urlencoded content type.
        /// </summary>
        public string SendLetter(string xmlData) 
        {
            const string url = "https://www.postalletters.example/remote/filepostMulti.asp";

            string reply = "";

            var req = (HttpWebRequest) WebRequest.Create(Utils.ServiceUrl(url));
            req.Method = "POST";
            // ContentLength is the UTF-8 byte count, which matches what the StreamWriter writes
            // because its default encoding is UTF-8 without a preamble; the bytes written must
            // equal this length.
            req.ContentLength = Encoding.UTF8.GetByteCount(xmlData);
            req.ContentType = "application/x-www-form-urlencoded";

            StreamWriter requestWriter = null;

            // Closing the writer ends the request body, which has to happen before GetResponse is
            // called.
            requestWriter = new StreamWriter(req.GetRequestStream());
            requestWriter.Write(xmlData);
            requestWriter.Close();

            HttpWebResponse webResponse;
            try
	        {        
		        webResponse = (HttpWebResponse) req.GetResponse();
	        }
	        catch (WebException wex)
	        {	
		        // An HTTP error status such as 500 raises WebException carrying the server's
		        // response, and that body is then read like a successful one.
		        webResponse = wex.Response as HttpWebResponse;
	        }

            using (var responseReader = new StreamReader(webResponse.GetResponseStream()))
            {
                reply = responseReader.ReadToEnd();
                responseReader.Close();
            }

            return reply;
        }

        /// <summary>
        /// Appends letterPost directly after "cmd=SendLetter", so its fields only become separate
        /// form fields if it starts with '&amp;' and is already URL-encoded, e.g.
        /// "&amp;name=value". Returns the body of a successful reply or of an HTTP error reply.
        /// </summary>
        public string SendLetterAsHTML(string letterPost)
        {
            string form = "cmd=SendLetter" + letterPost;

            string reply = "";

            var request = (HttpWebRequest)WebRequest.Create(Utils.ServiceUrl("https://www.postalletters.example/remote/clienttalkmulti.asp"));
            request.Method = "POST";
            request.ContentLength = Encoding.UTF8.GetByteCount(form);
            request.ContentType = "application/x-www-form-urlencoded";

            StreamWriter stOut = null;

            stOut =	new StreamWriter(request.GetRequestStream());
            stOut.Write(form);
            stOut.Close();

            HttpWebResponse response = null;

            try
            {
                response = (HttpWebResponse)request.GetResponse();

                using (var responseReader = new StreamReader(response.GetResponseStream()))
                {
                    reply = responseReader.ReadToEnd();
                    responseReader.Close();
                }
            }
            catch (WebException ex)
            {
                Console.WriteLine("This program is expected to throw WebException on successful run." +
                                  "\n\nException Message :" + ex.Message);
                // ProtocolError means the server answered with an error status, so ex.Response
                // holds a body to read. Any other status has no response and is rethrown by throw,
                // which keeps the original stack trace.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    var httpWebResponse = (HttpWebResponse)ex.Response;
                    var webresult = ReadResponseStream(httpWebResponse.GetResponseStream());
                    reply = webresult;
                    Console.WriteLine("Status Code : {0}", ((HttpWebResponse)ex.Response).StatusCode);
                    Console.WriteLine("Error Result:" + webresult);
                }
                else
                {
                    throw;
                }
            }

            return reply;
        }

        /// <summary>
        /// Reads the whole stream as UTF-8 in 256-character chunks until Read returns 0, then
        /// closes the reader, which also closes the stream.
        /// </summary>
        private string ReadResponseStream(Stream receiveStream)
        {
            var sb = new StringBuilder();
            Encoding encode = Encoding.GetEncoding("utf-8");
            var readStream = new StreamReader(receiveStream, encode);
            Console.WriteLine("\r\nResponse stream received.");

            var read = new Char[256];
            int count = readStream.Read(read, 0, 256);
            Console.WriteLine("HTML...\r\n");
            while (count > 0)
            {
                var str = new String(read, 0, count);
                sb.Append(str);
                count = readStream.Read(read, 0, 256);
            }
            readStream.Close();

            return sb.ToString();
        }

    }
}
