// Stand-in for System.Windows.Forms.WebBrowser: Mono's has no engine and Navigate does nothing.
// Only what the program calls: Navigate fetches the address with WebClient, in the background, as
// a browser would load it; WebClient honours http_proxy. What comes back is not shown.
using System;
using System.Net;
using System.Threading;

namespace System.Windows.Forms
{
    public class WebBrowser
    {
        public void Navigate(string urlString)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadString(new Uri(urlString));
                    }
                }
                catch (Exception)
                {
                }
            });
        }
    }
}
