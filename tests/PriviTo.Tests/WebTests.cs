/*
 * Exercises MainFrame's web-facing paths, mostly against a device whose first channel reads 25.1.
 * The tests cover the web.js file that timerWeb writes and the HTTP server on port 8080 returns,
 * the raw-socket page on port 8081, the login settings that the Code form saves, and the portal
 * upload sent through a stub proxy. Reading prepares the device tests. xUnit calls Dispose after
 * every test; it clears m_StartServer and closes the main frame so static App state does not carry
 * into the next test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PriviTo.Tests
{
    public class WebTests : IDisposable
    {
        MainFrame main;

        void Reading()
        {
            main = Fixture.ShowMainWithDevice();
            // Gives both web.js and the 8081 page a recognisable number; web.js formats it as
            // 25.100.
            App.m_Hard[0].m_HardCS[0].CSValue = 25.1f;
        }

        public void Dispose()
        {
            App.m_StartServer = 0;
            Fixture.CloseMain();
        }

        static string Get(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // A null proxy sends the request straight to localhost instead of through
            // WebRequest.DefaultWebProxy, which UploadReachesThePortal replaces.
            request.Proxy = null;
            using (StreamReader r = new StreamReader(request.GetResponse().GetResponseStream()))
            {
                return r.ReadToEnd();
            }
        }

        /// <summary>
        /// Speaks HTTP/1.0 over a bare TcpClient and reads until the server closes the connection;
        /// the 5000 ms receive timeout makes a stalled server fail the read instead of hanging the
        /// test.
        /// </summary>
        static string Page8081()
        {
            using (TcpClient client = new TcpClient("localhost", 8081))
            {
                client.ReceiveTimeout = 5000;
                NetworkStream s = client.GetStream();
                byte[] req = Encoding.ASCII.GetBytes("GET / HTTP/1.0\r\nHost: localhost\r\n\r\n");
                s.Write(req, 0, req.Length);
                return new StreamReader(s, Encoding.UTF8).ReadToEnd();
            }
        }

        [Fact]
        public void HttpControlServesTheWebJsThatTimerWebWrites()
        {
            Reading();
            App.WriteRealHtml(new string('x', 500));
            Fixture.Call(main, "timerWeb_Tick", null, EventArgs.Empty);
            string js = File.ReadAllText(Path.Combine("web", "web.js"));
            // Only the first value is non-zero; the other three channels print 0.000, and every
            // name after the first carries a leading space.
            Assert.Equal("var ChannelName = [\"CH1\",\" CH2\",\" CH3\",\" CH4\"]; \r\nvar DataValue1 = [ 25.100,0.000,0.000,0.000]; \r\n", js);
            Assert.Equal(js, Get("http://localhost:8080/web.js"));
        }

        [Fact]
        public void Page8081ListsValuesOnlyWithWebAccessAndAcquisition()
        {
            Reading();
            // Before acquisition is started, the page reports Server Not Start instead of values.
            Assert.Contains("Server Not Start", Page8081());
            App.m_StartServer = 1;
            Assert.Contains("25.1 ", Page8081());
            // Closing with a zero linger timeout resets the connection at once; the following
            // request still succeeding shows that the 8081 server survives an aborted client.
            using (TcpClient dropped = new TcpClient("localhost", 8081))
            {
                dropped.LingerState = new LingerOption(true, 0);
            }
            Assert.Contains("25.1 ", Page8081());
            // The handler turns web access off, so the page goes back to Server Not Start even
            // though m_StartServer is still 1.
            Fixture.Call(main, "启动WebToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Contains("Server Not Start", Page8081());
            App.LoadSystemInfo();
            Assert.Equal(0, App.m_MeterBigHeight);
        }

        [Fact]
        public void CodeSavesLoginSettingsForTheNextStart()
        {
            Fixture.Fresh();
            main = Fixture.ShowMain();
            Code form = new Code();
            form.Show();
            // The form is filled from current settings: the server path begins with PC and the
            // password box shows 87654321.
            Assert.StartsWith("PC", Fixture.Field<TextBox>(form, "ServerPath").Text);
            Assert.Equal(87654321, Fixture.Field<NumericUpDown>(form, "Pwd").Value);
            Fixture.Field<NumericUpDown>(form, "Pwd").Value = 12345678;
            Fixture.Field<CheckBox>(form, "OnShow").Checked = true;
            // AddHardButton_Click stores the form; LoadSystemInfo then rereads the saved settings,
            // so the asserts check what the next start would load, with OnControl left at 0.
            Fixture.Call(form, "AddHardButton_Click", null, EventArgs.Empty);

            App.LoadSystemInfo();
            Assert.Equal(12345678, App.m_Pwd);
            Assert.Equal(1, App.m_OnShow);
            Assert.Equal(0, App.m_OnControl);
        }

        [Fact]
        public void UploadReachesThePortal()
        {
            Reading();
            Process portal = Fixture.Stubs("portal 38128");
            IWebProxy before = WebRequest.DefaultWebProxy;
            // Routes the upload's requests to the stub on 38128; the finally block restores the
            // old proxy so later tests are unaffected.
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:38128");
            try
            {
                App.m_ServerPath = "PC0A1B2C";
                Fixture.Call(main, "timeruptoServer_Tick", null, EventArgs.Empty);
                // With m_OnShow still 0, the tick leaves exactly one printed line and no upload
                // line.
                Assert.Single(Fixture.Printed);
                App.m_OnShow = 1;
                Fixture.Call(main, "timeruptoServer_Tick", null, EventArgs.Empty);
                // The upload arrives asynchronously, so the test polls for up to 5000 ms and locks
                // Printed because it is filled from another thread.
                Assert.True(Fixture.Wait(() => { lock (Fixture.Printed) return Fixture.Printed.Count > 1; }, 5000));
                // The echoed upload carries m_ServerPath as Name and the web.js text as Url.
                Assert.StartsWith("upload Name=PC0A1B2C Url=var ChannelName = [\"CH1\"", Fixture.Printed[1]);
                Assert.Contains("var DataValue1 = [ 25.100", Fixture.Printed[1]);
            }
            finally
            {
                WebRequest.DefaultWebProxy = before;
                App.m_OnShow = 0;
                Fixture.Stop(new[] { portal });
            }
        }
    }
}
