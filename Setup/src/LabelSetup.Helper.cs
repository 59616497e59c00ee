namespace Setup
{
    public static partial class LabelSetup
    {
        /// <summary>Port of the service's net.tcp endpoint on this machine (net.tcp://localhost:&lt;port&gt;/&lt;LabelNameNoSpace&gt;).</summary>
        public static readonly int ServicePort = int.Parse(Setting("ServicePort", "8932"));

        /// <summary>Length of the trial in days (Helper.Global.TrialWillLastDays); not a setting.</summary>
        public const int TrialDays = 30;
    }
}
