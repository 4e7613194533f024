using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using PdfSharp.Pdf;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the postal-letters stand-in (stubs/postalletters.py) on the port of the test
    /// config's PostalLettersBaseUrl for the tests that talk to the service, and stops it after them.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private readonly Process _process;

        public StandIn()
        {
            var port = new Uri(ConfigurationManager.AppSettings["PostalLettersBaseUrl"]).Port;
            _process = Process.Start(new ProcessStartInfo("python3", "postalletters.py " + port)
            {
                WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubs"),
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // It prints its one line once it listens, and nothing when the port is taken.
            if (_process.StandardOutput.ReadLine() == null)
            {
                throw new InvalidOperationException("The stand-in did not start on port " + port);
            }
        }

        public static string WritePdf(int pages)
        {
            var path = Path.GetTempFileName();
            var document = new PdfDocument();
            for (int i = 0; i < pages; i++)
            {
                document.AddPage();
            }
            document.Save(path);
            return path;
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
            _process.Dispose();
        }
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandIn>
    {
    }
}
