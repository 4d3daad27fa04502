using System;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// One invoice in BarCode's invoice list; Chk is the user's tick.
    /// </summary>
    public class IvList
    {
        public bool Chk { get; set; }
        public int ID { get; set; }
        public string INVNO { get; set; }
        public DateTime? Date { get; set; }
    }
}
