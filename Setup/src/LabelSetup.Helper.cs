namespace Setup
{
    public static partial class LabelSetup
    {
        /// <summary>Port of the service's net.tcp endpoint on this machine (net.tcp://localhost:&lt;port&gt;/&lt;LabelNameNoSpace&gt;).</summary>
        public static readonly int ServicePort = int.Parse(Setting("ServicePort", "8932"));

        /// <summary>Length of the trial in days (Helper.Global.TrialWillLastDays).</summary>
        public static readonly int TrialDays = int.Parse(Setting("TrialDays", "30"));
    }
}
