/*
 * Checks that when the service's port accepts connections but never answers, a postage look-up
 * throws WebException and every send still reports back through LetterSendingComplete. The
 * constructor binds a TcpListener to the port of the configured base URL and starts a background
 * thread that swallows each request. Dispose stops the listener, which ends that thread.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PririVex.Rest;
using PririVex.Rest.PririVexAPI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The connection to the service drops before it answers. The stand-in runs only while its collection's
    /// tests run, so here a listener on its port reads each request and closes the connection unanswered.
    /// </summary>
    public sealed class DroppedConnectionTests : IDisposable
    {
        private static readonly string BaseUrl = ConfigurationManager.AppSettings["PostalLettersBaseUrl"];
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, new Uri(BaseUrl).Port);

        public DroppedConnectionTests()
        {
            // The stand-in's closed connections may still hold the port for a while.
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            // ReuseAddress must be set before Start binds the socket, or it has no effect.
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    // Runs until Stop in Dispose makes AcceptTcpClient throw the SocketException
                    // caught below, which ends the thread; IsBackground keeps the thread from
                    // holding the test process open.
                    while (true)
                    {
                        using (var connection = _listener.AcceptTcpClient())
                        {
                            // The reads drain the request until the client closes its side or a
                            // second passes with no data, the timeout surfacing as IOException;
                            // leaving the using block then closes the connection with no reply
                            // sent.
                            connection.ReceiveTimeout = 1000;
                            try
                            {
                                while (connection.GetStream().Read(new byte[65536], 0, 65536) > 0)
                                {
                                }
                            }
                            catch (IOException)
                            {
                            }
                        }
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        [Fact]
        public void APostageLookUpThrowsTheNetworkError()
        {
            Assert.Throws<WebException>(() => new PostageFunctions().GetZonesForCountry(1));
        }

        [Fact]
        public void TheSendsHandOnTheNetworkError()
        {
            var connect = new Connect();
            var soap = new SoapConnect("carol", "soap333", BaseUrl, "Tests");
            var replies = new BlockingCollection<LetterSendResponse>();
            connect.LetterSendingComplete += replies.Add;
            soap.LetterSendingComplete += replies.Add;

            connect.SendLetterWithProgress(ConnectTests.Letter("letters1", "Bob Smith"));
            connect.UploadPdfWithProgress(StandIn.WritePdf(1));
            soap.SendLetter(new LetterForPosting(), StandIn.WritePdf(1));

            // Each of the three sends must raise LetterSendingComplete within 20 seconds. Connect
            // and SoapConnect both feed one collection, so the order of the replies is not
            // checked, only that each one carries error code 0.
            for (int i = 0; i < 3; i++)
            {
                LetterSendResponse reply;
                Assert.True(replies.TryTake(out reply, 20000));
                Assert.Equal("0", reply.Errors[0].ErrorCode);
            }
        }
    }
}
