namespace nortatra.Data
{
    using System;

    /// <summary>
    /// A kitchen order ticket line, table KOTDetails. ID is the ticket (KotMaster.ID) and SLNO the
    /// line within it.
    /// </summary>
    public class KOTDetail
    {
        public int COMPID { get; set; }
        public int ID { get; set; }
        public int SLNO { get; set; }
        public Nullable<int> ItemID { get; set; }
        public Nullable<double> Qty { get; set; }
        public Nullable<double> Rate { get; set; }

        public virtual KotMaster KotMaster { get; set; }
        public virtual ProductMaster ProductMaster { get; set; }
    }
}
