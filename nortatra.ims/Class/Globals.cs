/*
 * Holds CurrDb, a static string that any code in the process can read or set.
 */
namespace nortatra.ims.Class
{
    public static class Globals
    {
        public static  string CurrDb { get; set; }
    }
}
