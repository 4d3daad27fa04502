/*
 * Exposes a static, writable string CurrDb shared by all code in the process.
 */
namespace nortatra.Data
{
    public static class Support
    {
        public static string CurrDb = "IMSEntities";
    }
}
