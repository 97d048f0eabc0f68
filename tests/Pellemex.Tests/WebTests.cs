using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Pellemex.Tests
{
    /// <summary>
    /// A listener on 127.0.0.1 that answers every request with one body and keeps the queries.
    /// </summary>
    public sealed class LocalSite : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string Url;
        public readonly List<string> Queries = new List<string>();

        public LocalSite(string body)
        {
            // Binding a TcpListener to port 0 lets the system pick a free port; it is stopped
            // again so HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/pellemex/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    // Serves requests until the listener is closed, at which point GetContext
                    // throws and the catch ends the thread.
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        // Queries is locked because it is written here on the server thread while
                        // tests read it on theirs.
                        lock (Queries) Queries.Add(context.Request.Url.Query);
                        byte[] bytes = Encoding.ASCII.GetBytes(body);
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // Closing the listener also stops the background serving loop.
            listener.Close();
        }
    }

    public class WebTests
    {
        /// <summary>
        /// Versions are compared part by part, not as text: "1.21.0" is newer than "1.20.12"
        /// despite 0 &lt; 12, and "1.19.99" is older despite 99 &gt; 12. An empty body counts as a
        /// network error.
        /// </summary>
        [Theory]
        [InlineData("2.0.0", "UPDATE_NEW")]
        [InlineData("0.99.99", "UPDATE_NO")]
        [InlineData("1.21.0", "UPDATE_NEW")]
        [InlineData("1.19.99", "UPDATE_NO")]
        [InlineData("1.20.13", "UPDATE_NEW")]
        [InlineData("1.20.12", "UPDATE_NO")]
        [InlineData("", "UPDATE_NETWORK_ERROR")]
        public void UpdateCheck_ComparesTheSitesVersionWithTheProgramsOwn(string latest, string expected)
        {
            using (var site = new LocalSite(latest))
            {
                Assert.Equal(expected, new WebCheck(site.Url + "ver-info", "1.20.12").Check().ToString());
            }
        }

        [Fact]
        public void UpdateCheck_ReportsANewVersionOnceThenStops_FailuresUseUpTheRetries()
        {
            using (var site = new LocalSite("1.20.13"))
            {
                var check = new WebCheck(site.Url + "ver-info", "1.20.12");
                var reported = new List<string>();
                check.OnCheck += (result, version) => reported.Add(result + " " + version);
                // A single tick that reaches the site raises OnCheck once with the result and the
                // site's version.
                check.UpdateTimer_Tick(null, null);
                Assert.Equal(new[] { "UPDATE_NEW 1.20.13" }, reported);
            }

            var unreachable = new WebCheck("http://127.0.0.1:9/ver-info", "1.20.12");
            // A failed check must never raise OnCheck.
            unreachable.OnCheck += (result, version) => Assert.Fail("no answer, no report");
            unreachable.UpdateTimer_Tick(null, null);
            // One tick against an unreachable address leaves connectionCnt at 9 and lastResult at
            // UPDATE_NETWORK_ERROR.
            Assert.Equal(9, unreachable.connectionCnt);
            Assert.Equal(WebCheck.UpdateResult.UPDATE_NETWORK_ERROR, unreachable.lastResult);
        }

        [Fact]
        public void CopyRegistration_SendsTheGuidAndVersionUntilTheSiteAnswers()
        {
            string guidFile = Path.GetTempFileName();
            string guid = Guid.NewGuid().ToString();
            // The trailing newline must be dropped on load, since the query expected below holds
            // the bare GUID.
            File.WriteAllText(guidFile, guid + "\n");
            using (var site = new LocalSite("ok"))
            {
                // The second argument is appended as is after the GUID in the query string.
                var copy = new CopyInfo(site.Url + "copyadd.php", "&ver=" + "1.20.12");
                Assert.True(copy.LoadGuidFromFile(guidFile));
                copy.RegTimer_Tick(null, null);
                Assert.True(copy.lastResult);
                // Exactly one request is sent, with query "?guid=<guid>&ver=1.20.12".
                Assert.Equal(new[] { "?guid=" + guid + "&ver=1.20.12" }, site.Queries);
            }

            var offline = new CopyInfo("http://127.0.0.1:9/copyadd.php", "&ver=1.20.12");
            Assert.True(offline.LoadGuidFromFile(guidFile));
            offline.RegTimer_Tick(null, null);
            // With no answer, lastResult stays false.
            Assert.False(offline.lastResult);

            File.WriteAllText(guidFile, "not a guid");
            // A file that does not hold a GUID and a file that does not exist both make
            // LoadGuidFromFile return false.
            Assert.False(offline.LoadGuidFromFile(guidFile));
            Assert.False(offline.LoadGuidFromFile(guidFile + ".missing"));
        }
    }
}
