// Stand-in for the definitions update server (the web server behind the DefinitionsServer
// setting, Setup.DefinitionsServers, that SavapiNET.Updater downloads from). It listens on
// loopback at the setting's first server and answers a GET of a file under that address with the
// file of the same name in its folder (index.txt, then the files the index names); anything else
// is 404. The folder is the one given, by default "updates" beside this program (stubs/updates).
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UpdatesStub
{
    public static class UpdateServer
    {
        /// <summary>Starts serving the folder's files at <paramref name="link"/> and returns the listener.</summary>
        public static HttpListener Start(string link, string folder)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(link.EndsWith("/") ? link : link + "/");
            listener.Start();
            new Thread(() => Serve(listener, folder)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Main()
        {
            string link = Setup.DefinitionsServers.Servers[0];
            Start(link, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates"));
            Console.WriteLine("update server stand-in listening at " + link);
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Serve(HttpListener listener, string folder)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string file = Path.Combine(folder, Path.GetFileName(context.Request.Url.AbsolutePath));
                if (context.Request.HttpMethod == "GET" && File.Exists(file))
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                Console.WriteLine("{0} -> {1}", context.Request.Url.AbsolutePath, context.Response.StatusCode);
                context.Response.Close();
            }
        }
    }
}
