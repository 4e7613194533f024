/*
 * Tests Connect's ways of sending a letter: synchronous calls that return raw text or a
 * LetterSendResponse, and asynchronous calls that report through LetterSendingProgress and
 * LetterSendingComplete. Letter builds a one-page request that the tests share. The asynchronous
 * tests wait on ManualResetEventSlim for at most ten seconds, because the events come back after
 * the call returns.
 */
using System;
using System.IO;
using System.Threading;
using PririVex.Rest;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit does not run tests of the same collection at the same time, so these calls never
    /// overlap.
    /// </summary>
    [Collection("stand-in")]
    public class ConnectTests
    {
        private readonly Connect _connect = new Connect();

        /// <summary>
        /// Internal static, so other tests can build the same letter; only the password and
        /// receiver name vary.
        /// </summary>
        internal static LetterEntity Letter(string password, string receiverName)
        {
            return new LetterEntity
            {
                LOGINID = "alice",
                Password = password,
                ReceiverName = receiverName,
                ReceiverAddressLine1 = "1 High Street",
                ReceiverAddressPostCode = "AB1 2CD",
                ReceiverCountryCode = 1,
                Postage = 1,
                Paper = 1,
                Extras = 0,
                Envelope = 1,
                Pages = 1,
                pathToPDFFile = StandIn.WritePdf(1)
            };
        }

        [Fact]
        public void SendLetterWithResponseObjectReadsTheReply()
        {
            Assert.Contains("<LetterCost>1.30</LetterCost>", _connect.SendLetter(Letter("letters1", "Bob Smith")));
            LetterSendResponse raised = null;
            // The handler is subscribed after the plain SendLetter call, so it only sees the two
            // object sends.
            _connect.LetterSendingComplete += e => raised = e;

            var first = _connect.SendLetterWithResponseObject(Letter("letters1", "Bob Smith"));
            var second = _connect.SendLetterWithResponseObject(Letter("letters1", "Bob Smith"));

            // Same shows that the completion event passes the very object that is returned, here
            // from the last send.
            Assert.Same(second, raised);
            Assert.StartsWith("PL", first.LetterId);
            Assert.NotEqual(first.LetterId, second.LetterId);
            Assert.Equal("Bob Smith", first.LetterTo);
            // 0.85 postage + 0.30 service charge + 1 page at 0.05 + 0.10 envelope
            Assert.Equal(1.30m, first.LetterCost);
            // Two sends in a row reduce the account by one letter's cost.
            Assert.Equal(first.FundLeftInUsersAccount - 1.30m, second.FundLeftInUsersAccount);
            Assert.Equal("Queued for printing", first.Status);
            Assert.Empty(first.Errors);
        }

        [Fact]
        public void TheServicesErrorsComeBackWithTheirCodes()
        {
            // A wrong password and an empty receiver name give two errors, in the order 101 then
            // 102.
            var response = _connect.SendLetterWithResponseObject(Letter("wrong", ""));

            Assert.Null(response.LetterId);
            Assert.Equal(new[] { "101", "102" }, Array.ConvertAll(response.Errors, e => e.ErrorCode));
            Assert.Equal("The login id or password is wrong", response.Errors[0].ErrorMessage);
        }

        [Fact]
        public void SendLetterWithProgressReportsProgressThenTheReply()
        {
            var progressBeforeReply = 0;
            var progress = 0;
            LetterSendResponse reply = null;
            var done = new ManualResetEventSlim();
            // Interlocked is used because progress may be raised on another thread than the
            // test's.
            _connect.LetterSendingProgress += (sender, e) => Interlocked.Increment(ref progress);
            _connect.LetterSendingComplete += e =>
            {
                // The count is read when the reply arrives, so a count above zero proves progress
                // came before completion.
                progressBeforeReply = progress;
                reply = e;
                done.Set();
            };

            _connect.SendLetterWithProgress(Letter("letters1", "Bob Smith"));

            Assert.True(done.Wait(10000));
            Assert.True(progressBeforeReply > 0);
            Assert.Equal(1.30m, reply.LetterCost);
        }

        [Fact]
        public void SendLetterAsHTMLGivesTheReplyOrTheErrorBody()
        {
            // Base64 can hold '+', '/' and '=', which would corrupt a form body unless escaped.
            var pdf = Uri.EscapeDataString(Convert.ToBase64String(File.ReadAllBytes(StandIn.WritePdf(2))));
            Func<string, string> post = password => "&LOGINID=alice&Password=" + password +
                "&ReceiverName=Bob&ReceiverAddressLine1=1+High+Street&ReceiverAddressPostCode=AB1+2CD" +
                "&Postage=1&Paper=1&Extras=0&Envelope=1&Base64Data=" + pdf;

            // 0.85 postage + 0.30 service charge + 2 pages at 0.05 + 0.10 envelope
            Assert.Contains("<LetterCost>1.35</LetterCost>", _connect.SendLetterAsHTML(post("letters1")));
            // On failure the method returns "code: message" text instead of the reply document.
            Assert.Equal("101: The login id or password is wrong", _connect.SendLetterAsHTML(post("wrong")));
            // A non-ASCII receiver name must come back unchanged in the reply.
            Assert.Contains("<LetterTo>Zoë</LetterTo>", _connect.SendLetterAsHTML(post("letters1").Replace("=Bob", "=Zoë")));
        }

        [Fact]
        public void UploadPdfWithProgressReportsTheUpload()
        {
            var pdf = StandIn.WritePdf(1);
            long bytesSent = 0;
            var replied = new ManualResetEventSlim();
            LetterSendResponse reply = null;
            var completed = new ManualResetEventSlim();
            _connect.LetterSendingComplete += e =>
            {
                reply = e;
                completed.Set();
            };
            _connect.LetterSendingProgress += (sender, e) =>
            {
                // Only the event where the whole response has arrived (received equals a known
                // total) records the bytes sent.
                if (e.TotalBytesToReceive > 0 && e.BytesReceived == e.TotalBytesToReceive)
                {
                    bytesSent = e.BytesSent;
                    replied.Set();
                }
            };

            _connect.UploadPdfWithProgress(pdf);

            Assert.True(replied.Wait(10000));
            // The upload sends more than the file's own bytes, so the count must exceed its
            // length.
            Assert.True(bytesSent > new FileInfo(pdf).Length);
            Assert.True(completed.Wait(10000));
            Assert.Contains("\"pages\":1", reply.Status);
        }
    }
}
