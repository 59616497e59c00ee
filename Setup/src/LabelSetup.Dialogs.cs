namespace Setup
{
    public static partial class LabelSetup
    {
        /// <summary>Web page with the licence agreement (About dialog of the GUI program).</summary>
        public static readonly string Eula = Setting("Eula", "http://localhost/eula");

        /// <summary>Web page with the privacy policy (About dialog of the GUI program).</summary>
        public static readonly string PrivacyPolicy = Setting("PrivacyPolicy", "http://localhost/privacy");

        /// <summary>Registered notice of ActivationForm: {0} the notice, {1} a line break, {2} the label name in capitals.</summary>
        public const string STRING_PRODUCT_HAVE_REGISTERED_CONDITIONALLY = "{0}{1}{2}";

        /// <summary>Product line of ActivationForm: {0} the label name, {1} the version, {2} the edition text.</summary>
        public const string STRING_PRODUCT_NAME_RELEASE_EN = "{0} {1} {2}";
    }
}
