/*
 * Holds one named string value; both properties start as null until assigned.
 */
namespace nortatra.Core.Class
{
   public class rptParams
    {
        public string paramName { get; set; }
        public string paramValue { get; set; }
    }
}
