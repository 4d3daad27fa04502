/*
 * Exposes the frontend assembly's resources as typed static properties. Every lookup goes through
 * one ResourceManager that is created on first use and reused.
 */
namespace nortatra.frontend.Properties
{
    /// <summary>
    /// The program's images and texts from Resources.resx, as the resource designer writes them.
    /// DBUpdaate_01 is the update script MainForm runs at every start: it gives every invoice type
    /// its permission module.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The base name must match the embedded resource's full name, the namespace plus
        /// Resources, or every lookup fails to find it.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new System.Resources.ResourceManager("nortatra.frontend.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// While Culture is null, the ResourceManager resolves each name for the current UI
        /// culture.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Each property read asks the ResourceManager again, and GetObject returns a new Bitmap on
        /// each call, so callers should keep an image they use repeatedly rather than read it
        /// again.
        /// </summary>
        internal static System.Drawing.Bitmap Gst => (System.Drawing.Bitmap)ResourceManager.GetObject("Gst", Culture);

        internal static System.Drawing.Bitmap Laptop__1_ => (System.Drawing.Bitmap)ResourceManager.GetObject("Laptop__1_", Culture);

        internal static System.Drawing.Bitmap Status_wallet_open_icon_16x16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Status_wallet_open_icon_16x16", Culture);

        internal static System.Drawing.Bitmap Wallet_icon16x161 => (System.Drawing.Bitmap)ResourceManager.GetObject("Wallet_icon16x161", Culture);

        internal static System.Drawing.Bitmap _1icons8_group_32 => (System.Drawing.Bitmap)ResourceManager.GetObject("_1icons8_group_32", Culture);

        internal static System.Drawing.Bitmap _1product_sales_report_icon32x32 => (System.Drawing.Bitmap)ResourceManager.GetObject("_1product_sales_report_icon32x32", Culture);

        internal static System.Drawing.Bitmap company_building_icon32x32 => (System.Drawing.Bitmap)ResourceManager.GetObject("company_building_icon32x32", Culture);

        internal static System.Drawing.Bitmap icons8_group_32 => (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_group_32", Culture);

        internal static System.Drawing.Bitmap product_sales_report_icon32x32 => (System.Drawing.Bitmap)ResourceManager.GetObject("product_sales_report_icon32x32", Culture);

        internal static System.Drawing.Bitmap shop_cart_icon_32x32 => (System.Drawing.Bitmap)ResourceManager.GetObject("shop_cart_icon_32x32", Culture);

        internal static System.Drawing.Bitmap shop_cart_rpt_icon_32x32_copy => (System.Drawing.Bitmap)ResourceManager.GetObject("shop_cart_rpt_icon_32x32_copy", Culture);

        /// <summary>
        /// GetString returns null if the resource file has no entry by this name.
        /// </summary>
        internal static string DBUpdaate_01 => ResourceManager.GetString("DBUpdaate_01", Culture);
    }
}
