/*
 * Carries one stock record as settable properties, with no logic of its own.
 */
using System;

namespace nortatra.ims.Forms
{
    public class StockInfo
    {
        public int ID { get; set; }
        public long SLNO { get; set; }
        public string Item { get; set; }
        /// <summary>
        /// Nullable, like Rate, Date and InvTypeID, so readers must handle a missing value.
        /// </summary>
        public double? Qty { get; set; }
        public double? Rate { get; set; }
        public string Tax { get; set; }
        public string Type { get; set; }
        public DateTime? Date { get; set; }
        public int? InvTypeID { get; set; }
    }
}
