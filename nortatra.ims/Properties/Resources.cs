namespace nortatra.ims.Properties
{
    /// <summary>
    /// The part's images and texts from Resources.resx, as the resource designer writes them.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new System.Resources.ResourceManager("nortatra.ims.Properties.Resources", typeof(Resources).Assembly));

        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static System.Drawing.Bitmap Copy_of_qw1 => (System.Drawing.Bitmap)ResourceManager.GetObject("Copy_of_qw1", Culture);

        internal static System.Drawing.Bitmap _16x16ID_EDIT_FIND_BIG => (System.Drawing.Bitmap)ResourceManager.GetObject("_16x16ID_EDIT_FIND_BIG", Culture);

        internal static System.Drawing.Bitmap add_file => (System.Drawing.Bitmap)ResourceManager.GetObject("add_file", Culture);

        internal static System.Drawing.Bitmap additem => (System.Drawing.Bitmap)ResourceManager.GetObject("additem", Culture);

        internal static System.Drawing.Bitmap bkg => (System.Drawing.Bitmap)ResourceManager.GetObject("bkg", Culture);

        internal static System.Drawing.Bitmap cancel32x32 => (System.Drawing.Bitmap)ResourceManager.GetObject("cancel32x32", Culture);

        internal static System.Drawing.Bitmap card32x32 => (System.Drawing.Bitmap)ResourceManager.GetObject("card32x32", Culture);

        internal static System.Drawing.Bitmap cashpay32x32 => (System.Drawing.Bitmap)ResourceManager.GetObject("cashpay32x32", Culture);

        internal static System.Drawing.Bitmap client => (System.Drawing.Bitmap)ResourceManager.GetObject("client", Culture);

        internal static System.Drawing.Bitmap crdit32x32 => (System.Drawing.Bitmap)ResourceManager.GetObject("crdit32x32", Culture);

        internal static System.Drawing.Bitmap delete => (System.Drawing.Bitmap)ResourceManager.GetObject("delete", Culture);

        internal static System.Drawing.Bitmap money_2644995_2201327 => (System.Drawing.Bitmap)ResourceManager.GetObject("money_2644995_2201327", Culture);

        internal static System.Drawing.Bitmap paragraph_8_88376 => (System.Drawing.Bitmap)ResourceManager.GetObject("paragraph_8_88376", Culture);

        internal static System.Drawing.Bitmap preview_2279364_1900669 => (System.Drawing.Bitmap)ResourceManager.GetObject("preview_2279364_1900669", Culture);

        internal static System.Drawing.Bitmap print_1618737_1372444 => (System.Drawing.Bitmap)ResourceManager.GetObject("print_1618737_1372444", Culture);

        internal static System.Drawing.Bitmap save32 => (System.Drawing.Bitmap)ResourceManager.GetObject("save32", Culture);

        internal static System.Drawing.Bitmap search_1492258_1263638 => (System.Drawing.Bitmap)ResourceManager.GetObject("search_1492258_1263638", Culture);

        internal static System.Drawing.Bitmap share => (System.Drawing.Bitmap)ResourceManager.GetObject("share", Culture);

        internal static System.Drawing.Bitmap toggle_expand => (System.Drawing.Bitmap)ResourceManager.GetObject("toggle_expand", Culture);

        internal static System.Drawing.Bitmap upi32x32 => (System.Drawing.Bitmap)ResourceManager.GetObject("upi32x32", Culture);

        internal static string InvMailFormat => ResourceManager.GetString("InvMailFormat", Culture);
    }
}
