using System;

namespace Setup
{
    /// <summary>The label's setup values. Each can be overridden from the environment (SECURITY_&lt;Name&gt;).</summary>
    public static partial class LabelSetup
    {
        public static readonly string LabelName = Setting("LabelName", "Security");
        public static readonly string LabelNameNoSpace = LabelName.Replace(" ", "");
        public static readonly string LabelId = Setting("LabelId", "1");
        public static readonly string CompanyName = Setting("CompanyName", "Security");
        public static readonly string BackofficeLink = Setting("BackofficeLink", "http://localhost:8931/backoffice");
        public static readonly string LicenseLink = Setting("LicenseLink", BackofficeLink + "/license");
        public static readonly string DomainInfo = Setting("DomainInfo", "localhost");

        public static int? GetCustom1Key()
        {
            int key;
            return int.TryParse(Setting("Custom1Key", ""), out key) ? key : (int?)null;
        }

        internal static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable("SECURITY_" + name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }
    }
}
