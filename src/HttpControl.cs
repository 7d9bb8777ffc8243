using System;
using System.IO;
using System.Net;
using System.Threading;

namespace PriviTo
{
    /// <summary>
    /// Web访问: serves the files of the program's web/ folder on port 8080 - the page and the
    /// web.js that MainFrame.timerWeb writes every 5 seconds - from a background thread.
    /// </summary>
    public class HttpControl
    {
        private HttpListener m_Listener;

        public void Start()
        {
            try
            {
                m_Listener = new HttpListener();
                m_Listener.Prefixes.Add("http://*:8080/");
                m_Listener.Start();
            }
            catch (Exception)
            {
                //端口被占用
                return;
            }
            Thread th = new Thread(Serve);
            th.IsBackground = true;
            th.Start();
        }

        private void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext ctx = m_Listener.GetContext();
                try
                {
                    string name = Path.GetFileName(ctx.Request.Url.AbsolutePath);
                    string file = Path.Combine(Path.Combine(App.m_exePath, "web"), name.Length == 0 ? "index.html" : name);
                    if (File.Exists(file))
                    {
                        byte[] data = File.ReadAllBytes(file);
                        ctx.Response.ContentType = file.EndsWith(".js") ? "application/javascript; charset=utf-8" : "text/html; charset=utf-8";
                        ctx.Response.OutputStream.Write(data, 0, data.Length);
                    }
                    else
                    {
                        ctx.Response.StatusCode = 404;
                    }
                    ctx.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
