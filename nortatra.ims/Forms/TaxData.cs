/*
 * Pairs a tax account ID with a nullable tax amount.
 */
namespace nortatra.ims.Forms
{
    public class TaxData
    {
        public int TaxAccID { get; set; }
        public double? TaxAmout { get; set; }
    }
}
