/*
 * Sends a letter in two steps. First WebClient uploads the PDF to the upload page under baseUrl,
 * with the user name and password sent as headers. When that finishes, the returned file id is
 * attached to the letter, which is then submitted through LetterCustomerAPIClient. The letter is
 * kept in a field between SendLetter and the upload's completion, so each SoapConnect carries one
 * send at a time; a second SendLetter before the first completes replaces the letter that gets
 * submitted. Results, including upload failures, arrive as a LetterSendResponse through
 * LetterSendingComplete, and upload progress is relayed through LetterSendingProgress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using PririVex.Rest.PririVexAPI;

namespace PririVex.Rest{
    public class SoapConnect
    {
        private readonly string _userName;
        private readonly string _password;
        private readonly string baseUrl;
        private readonly string clientVersion;
        /// <summary>
        /// Set by SendLetter and read in Client_UploadFileCompleted; it carries the letter across
        /// the background upload.
        /// </summary>
        private LetterForPosting _letterEntityToSend;
        private LetterCustomerAPIClient _pririVexAPI;

        public delegate void LetterSendingCompleteEventHandler(LetterSendResponse e);

        public SoapConnect(string userName,string password,string baseUrl,string clientVersion)
        {
            _userName = userName;
            _password = password;
            this.baseUrl = baseUrl;
            this.clientVersion = clientVersion;

            _pririVexAPI = new LetterCustomerAPIClient();

		    // Static setting: it changes the allowed TLS versions for every connection in the
		    // process.
		    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }


        /// <summary>
        /// Stamps the letter with clientVersion and starts the upload, returning before the letter
        /// is submitted. The file is opened first, so a missing or unreadable file throws here,
        /// before any upload starts.
        /// </summary>
        public void SendLetter(LetterForPosting letterEntityToSend, string pathToFile)
        {
            _letterEntityToSend = letterEntityToSend;
            _letterEntityToSend.SourceClient = clientVersion;
            LoadBinaryFileAsByteArray(pathToFile);

            UploadPdfWithProgress(pathToFile);
        }

        public void UploadPdfWithProgress(string file)
        {
            var client = new WebClient();
            client.Headers.Add("username", _userName);
            client.Headers.Add("password", _password);
            // baseUrl is joined directly to a path that starts with '/', so a base ending in '/'
            // produces '//' in the address.
            var uri = new Uri(baseUrl + "/UploadFileAPI.ASPX?filename=printerfile.pdf");
            client.UploadFileCompleted += Client_UploadFileCompleted;
            client.UploadProgressChanged += ClientUploadProgressChanged;
            client.UploadFileAsync(uri, file);
        }

        /// <summary>
        /// On success, decodes the reply with Encoding.Default, reads the file id from it, and
        /// submits the letter carrying that single id through a blocking service call on the
        /// completion thread. LetterTo comes from the first address, so the letter must have at
        /// least one address.
        /// </summary>
        void Client_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            LetterSendResponse reply;
            if (e.Error == null)
            {
                var response = Encoding.Default.GetString(e.Result);
                var fileResult = TranslateStringToFileUploadResult(response);    

                var fileGuids = new List<string>();
                fileGuids.Add(fileResult.FileGuid);
                _letterEntityToSend.FileAttachementGUIDs = fileGuids.ToArray();

                var resultDetails = _pririVexAPI.SendSubmitLetterForPosting(_letterEntityToSend, _userName, _password);

                reply = TranslateLetterResponse(resultDetails, _letterEntityToSend.Addresses[0].Addressee_Name);
            }
            else
            {
                // A failed upload has no reply to read, so its error is handed on instead.
                reply = Connect.ErrorResponse(e.Error);
            }

            if (LetterSendingComplete != null)
            {
                LetterSendingComplete(reply);
            }
        }

        public event LetterSendingCompleteEventHandler LetterSendingComplete;
        public event UploadProgressChangedEventHandler LetterSendingProgress;

        /// <summary>
        /// Splits a reply such as {"fileGuid":"abc","pages":3} at the first comma and then at ':'.
        /// Trace: part1[1] is "abc" in quotes, which becomes abc, and part2[1] is 3}, which becomes
        /// 3. The id must come before the page count, and neither value may contain ',' or ':'.
        /// </summary>
        public FileUploadResult TranslateStringToFileUploadResult(string response)
        {
            if (!response.Contains("}") || !response.Contains("{") || !response.Contains("fileGuid") || !response.Contains("pages"))
            {
                // A reply without braces or either key is treated as error text and put into the
                // exception message.
                throw new FileUploadExeption("There was a problem uploading your file: " + response);
            }

            var reply = new FileUploadResult();
            var parts = response.Split(',');
            var part1 = parts[0].Split(':');
            var part2 = parts[1].Split(':');

            var pageCount = part2[1].Replace("}", "");
            var fileGuid = part1[1].Replace("\"", "");

            reply.FileGuid = fileGuid;
            // Convert.ToInt32 accepts surrounding spaces such as " 3"; a count that is not an
            // integer throws FormatException.
            reply.Pages = Convert.ToInt32(pageCount);

            return reply;
        }

        /// <summary>
        /// Maps the service result onto the same response type Connect produces. Each service error
        /// message becomes an error with code "0", and LetterTo is the name passed in by the
        /// caller.
        /// </summary>
        private LetterSendResponse TranslateLetterResponse(LetterForPostingResult reply, string letterTo)
        {
            var returnValues = new LetterSendResponse();
            returnValues.LetterCost = reply.CostOfLetter;

            var errors = new List<LetterErrors>();

            if(reply.ErrorMessages != null && reply.ErrorMessages.Length > 0)
                foreach(var s in reply.ErrorMessages)
                {
			        errors.Add(new LetterErrors(){ErrorCode = "0",ErrorMessage = s});
                }

            returnValues.Errors = errors.ToArray();
            returnValues.FundLeftInUsersAccount = reply.FundsLeftInYourAccount;
            returnValues.LetterId = reply.LetterId;
            returnValues.Status = reply.Status;
            returnValues.LetterTo = letterTo;

            return returnValues;
        }

        void ClientUploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            if (LetterSendingProgress != null)
            {
                LetterSendingProgress(sender, e);
            }
        }

        /// <summary>
        /// Reads the whole file into memory and closes it. The length is converted to int, so a
        /// file larger than int.MaxValue bytes throws OverflowException.
        /// </summary>
        private static byte[] LoadBinaryFileAsByteArray(string filename)
        {
            var readFile = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
            readFile.BaseStream.Position = 0;
            //read all the bytes
            var fileBytes = readFile.ReadBytes(Convert.ToInt32(readFile.BaseStream.Length));
            readFile.Close();
            //return the data
            return (fileBytes);
        }

    }
}
