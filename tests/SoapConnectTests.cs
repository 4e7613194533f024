using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using PririVex.Rest;
using PririVex.Rest.PririVexAPI;
using Xunit;

namespace Tests
{
    [Collection("stand-in")]
    public class SoapConnectTests
    {
        private static readonly string BaseUrl = ConfigurationManager.AppSettings["PostalLettersBaseUrl"];

        /// <summary>
        /// Builds a fresh letter on each call, so a test can change one without affecting another.
        /// </summary>
        private static LetterForPosting LetterTo(string name)
        {
            return new LetterForPosting
            {
                Addresses = new[] { new AddressForPosting { Addressee_Name = name, Address_Line_1 = "3 Lane", PostCode = "CD3 4EF" } }
            };
        }

        [Fact]
        public void SendLetterUploadsThePdfThenPostsTheLetter()
        {
            // A letter sent with no one listening is posted all the same: carol's 10.00 goes down by its 1.35.
            new SoapConnect("carol", "soap333", BaseUrl, "Tests").SendLetter(LetterTo("Carol"), StandIn.WritePdf(2));
            // Polls for up to 10 seconds until the balance reads 8.65, so the second send below
            // starts from a known balance.
            Assert.True(SpinWait.SpinUntil(() => new LetterCustomerAPIClient()
                .SendSubmitLetterForPosting(LetterTo("Carol"), "carol", "soap333").FundsLeftInYourAccount == 8.65m, 10000));
            var soap = new SoapConnect("carol", "soap333", BaseUrl, "Tests");
            LetterSendResponse reply = null;
            // The reply arrives only through the event, so the test blocks on this before reading
            // it.
            var done = new ManualResetEventSlim();
            soap.LetterSendingComplete += e =>
            {
                reply = e;
                done.Set();
            };

            soap.SendLetter(LetterTo("Carol"), StandIn.WritePdf(2));

            Assert.True(done.Wait(10000));
            Assert.StartsWith("PL", reply.LetterId);
            Assert.Equal("Carol", reply.LetterTo);
            // 0.85 postage + 0.30 service charge + 2 pages at 0.05 + 0.10 envelope, from carol's 8.65
            Assert.Equal(1.35m, reply.LetterCost);
            // 8.65 minus the 1.35 cost gives 7.30.
            Assert.Equal(7.30m, reply.FundLeftInUsersAccount);
            Assert.Equal("Queued for printing", reply.Status);
            Assert.Empty(reply.Errors);
        }

        [Fact]
        public void AnUploadReplyThatIsNoUploadResultThrows()
        {
            var soap = new SoapConnect("alice", "letters1", BaseUrl, "Tests");

            // A JSON reply with fileGuid and pages parses into the result; plain text or a JSON
            // error object throws FileUploadExeption.
            var result = soap.TranslateStringToFileUploadResult("{\"fileGuid\":\"abc\",\"pages\":3}");

            Assert.Equal("abc", result.FileGuid);
            Assert.Equal(3, result.Pages);
            Assert.Throws<FileUploadExeption>(() => soap.TranslateStringToFileUploadResult("The file is not a PDF"));
            Assert.Throws<FileUploadExeption>(() => soap.TranslateStringToFileUploadResult("{\"error\":\"The file is too large\"}"));
        }

        [Fact]
        public void TheClientsOperationsAnswer()
        {
            var client = new LetterCustomerAPIClient();
            var pdf = File.ReadAllBytes(StandIn.WritePdf(1));
            UploadDocumentCompletedEventArgs completed = null;
            var done = new ManualResetEventSlim();
            client.UploadDocumentCompleted += (sender, e) =>
            {
                completed = e;
                done.Set();
            };

            Assert.True(client.Alive());
            client.AuthenticateUser("alice", "letters1");
            var uploaded = client.UploadDocument("letter.pdf", pdf, "alice", "letters1");
            // The asynchronous upload reports through UploadDocumentCompleted, and its GUID must
            // differ from the synchronous one, so each upload gets its own.
            client.UploadDocumentAsync("letter.pdf", pdf, "alice", "letters1");

            Assert.True(uploaded.wasUploaded);
            Assert.NotEqual(Guid.Empty, uploaded.guid);
            Assert.True(done.Wait(10000));
            Assert.True(completed.Result.wasUploaded);
            Assert.NotEqual(uploaded.guid, completed.Result.guid);
            // A wrong password surfaces as a FaultException from AuthenticateUser.
            Assert.Throws<FaultException>(() => client.AuthenticateUser("alice", "wrong"));
        }

        [Fact]
        public void ALetterToAnUnknownFileComesBackWithItsError()
        {
            var letter = LetterTo("Carol");
            letter.FileAttachementGUIDs = new[] { "no-such-file" };

            var result = new LetterCustomerAPIClient().SendSubmitLetterForPosting(letter, "alice", "letters1");

            Assert.Null(result.LetterId);
            // The service still answers, with a null LetterId and exactly one error message naming
            // the unknown GUID.
            Assert.Equal(new[] { "No uploaded file has the GUID no-such-file" }, result.ErrorMessages);
        }
    }
}
