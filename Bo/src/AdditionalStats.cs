namespace Bo
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Web;
    using global::Setup;
    using global::Helper;

    /// <summary>
    /// A report posted to the back office beside the licence calls; Bootstrapper.ReportException
    /// sends crash reports with it.
    /// </summary>
    public class AdditionalStats
    {
        public enum WhatStats
        {
            Crash
        }

        private readonly WhatStats _what;
        private readonly bool _isRegistered;
        private readonly string _report;
        private readonly string _reportId;

        public AdditionalStats(WhatStats what, bool isRegistered, string report, string reportId)
        {
            _what = what;
            _isRegistered = isRegistered;
            _report = report;
            _reportId = reportId;
        }

        public void Send(bool async)
        {
            if (async)
            {
                new Thread(Post) { IsBackground = true }.Start();
                return;
            }
            Post();
        }

        private void Post()
        {
            var dataString = string.Format("AdditionalStats&What={0}&LabelId={1}&Version={2}&mac={3}&registered={4}&reportId={5}&report={6}", _what, LabelSetup.LabelId, Helper.ApplicationVersion, HttpUtility.UrlEncode(Helper.ComputerId), _isRegistered, HttpUtility.UrlEncode(_reportId), HttpUtility.UrlEncode(_report));
            var webRequest = WebRequest.Create(LabelSetup.BackofficeLink);
            var serverEncoding = Encoding.UTF8.GetBytes(dataString);
            webRequest.Method = "POST";
            webRequest.Timeout = 10000;
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.ContentLength = serverEncoding.Length;
            try
            {
                using (var requestStream = webRequest.GetRequestStream())
                {
                    requestStream.Write(serverEncoding, 0, serverEncoding.Length);
                }
                using (var response = webRequest.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Logger.AppendLine(ex.Message, "Additional Stats Failed Exception", true);
            }
        }
    }
}
