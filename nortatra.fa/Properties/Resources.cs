namespace nortatra.fa.Properties
{
    /// <summary>
    /// The part's images and texts from Resources.resx, as the resource designer writes them.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new System.Resources.ResourceManager("nortatra.fa.Properties.Resources", typeof(Resources).Assembly));

        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static System.Drawing.Bitmap _2 => (System.Drawing.Bitmap)ResourceManager.GetObject("_2", Culture);

        internal static System.Drawing.Bitmap _4 => (System.Drawing.Bitmap)ResourceManager.GetObject("_4", Culture);

        /// <summary>
        /// YearEnding's connection string for a new year's database: an Entity Framework connection
        /// string (provider System.Data.EntityClient) whose {0} is the path of the year's .mdf file.
        /// </summary>
        internal static string ConStr => ResourceManager.GetString("ConStr", Culture);
    }
}
