namespace Setup
{
    public static partial class LabelSetup
    {
        /// <summary>Web page telling how to uninstall the product (tray menu of the GUI program).</summary>
        public static readonly string UninstallInstructions = Setting("UninstallInstructions", "http://localhost/uninstall");

        /// <summary>Web page where the product is bought (Helper.Global.BuyLink; buy links of the main window).</summary>
        public static readonly string BuyLink = Setting("BuyLink", "http://localhost/buy");

        /// <summary>Web page of the support (Helper.Global.Support; Help menu of the main window).</summary>
        public static readonly string Support = Setting("Support", "http://localhost/support");

        /// <summary>Web page about the company (Helper.Global.AboutUs).</summary>
        public static readonly string AboutUs = Setting("AboutUs", "http://localhost/about");

        /// <summary>Web page of the product (Helper.Global.MainProductPage; product label of the main window).</summary>
        public static readonly string MainProductPage = Setting("MainProductPage", "http://localhost/product");
    }
}
