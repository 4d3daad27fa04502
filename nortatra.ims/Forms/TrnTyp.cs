/*
 * Carries a payment mode with a nullable net amount and date.
 */
using System;

namespace nortatra.ims.Forms
{
    public class TrnTyp
    {
        public string PayMode { get; set; }
        public double? NetAmount { get; set; }
        public DateTime? Date { get; set; }
    }
}
