namespace Setup
{
    public static partial class LabelSetup
    {
        /// <summary>Web page telling how to uninstall the product (tray menu of the GUI program).</summary>
        public static readonly string UninstallInstructions = Setting("UninstallInstructions", "http://localhost/uninstall");
    }
}
