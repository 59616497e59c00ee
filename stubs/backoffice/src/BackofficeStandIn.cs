// Stand-in for the licence back office (the web server behind Setup.LabelSetup.BackofficeLink
// that Bo.Registration, Bo.Reviver and Bo.AdditionalStats post to). It listens on loopback and
// refuses every licence request, each in the form the caller parses: the key check gets a signed
// refusal, the machine check and the activation "FALSE", the expiry query no date, the
// arrangement request no arrangement, the engine licence file request (LicenseLink) a 403. Crash
// reports are accepted. It makes no key and lets no start pass the licence check.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;

namespace BackofficeStub
{
    public static class BackofficeStandIn
    {
        /// <summary>Starts serving on the port of <paramref name="link"/> and returns the listener.</summary>
        public static HttpListener Start(string link)
        {
            var uri = new Uri(link);
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://{0}:{1}/", uri.Host, uri.Port));
            listener.Start();
            new Thread(() => Serve(listener)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Main()
        {
            Start(Setup.LabelSetup.BackofficeLink);
            Console.WriteLine("back office stand-in listening at " + Setup.LabelSetup.BackofficeLink);
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Serve(HttpListener listener)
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
                if (context.Request.Url.AbsolutePath == new Uri(Setup.LabelSetup.LicenseLink).AbsolutePath)
                {
                    // The engine licence file (Helper.DownloadAndInstallNewLicense): refused, no file.
                    Console.WriteLine("{0} -> 403", context.Request.Url.PathAndQuery);
                    context.Response.StatusCode = 403;
                    context.Response.Close();
                    continue;
                }
                try
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    var answer = Answer(body);
                    Console.WriteLine("{0} -> {1}", body.Split('&')[0], answer.Length > 40 ? answer.Substring(0, 40) + "..." : answer);
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.ContentType = "text/plain";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private static string Answer(string body)
        {
            var command = body.Split('&')[0];
            var fields = new Dictionary<string, string>();
            foreach (var pair in body.Split('&'))
            {
                var at = pair.IndexOf('=');
                if (at > 0)
                    fields[pair.Substring(0, at)] = HttpUtility.UrlDecode(pair.Substring(at + 1));
            }

            switch (command)
            {
                case "CheckKey":
                    // Registration.RequestKeyStatus: SHA-256 hex of key+mac, "##", Xor("message|epoch").
                    var key = Xor(fields["key"]);
                    var mac = Xor(fields["mac"]);
                    return Sha256Hex(key + mac) + "##" + Xor("Invalid key|0");
                case "CheckMac":
                    return "FALSE";
                case "AdditionalStats":
                    return "TRUE";
            }
            if (fields.ContainsKey("cdkey"))
                return "FALSE"; // activation (Registration.EnableKey)
            if (fields.ContainsKey("mac"))
                return "FALSE"; // arrangement request (Reviver): not an arrangement
            return string.Empty; // expiry query (Registration.ExpirationDate): no date
        }

        private static string Xor(string p)
        {
            const string pr = "*~!@#$%^&*~!@#$%^&*H~!@#$%bvSvLPFZYXSDEWSMNSCLNDQYGHFBZFjfHKl;NOQAEB";
            var result = new StringBuilder();
            for (int i = 0; i < p.Length; i++)
                result.Append((char)(p[i] ^ pr[i]));
            return result.ToString();
        }

        private static string Sha256Hex(string text)
        {
            var result = new StringBuilder();
            using (var sha256 = SHA256.Create())
                foreach (var b in sha256.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    result.Append(b.ToString("X2"));
            return result.ToString();
        }
    }
}
