namespace nortatra.Data
{
    using System;

    /// <summary>
    /// An invoice line (table InvoiceDetails): the header's key plus SLNO. UNQID is numbered by
    /// the database and printed as the line's bar code.
    /// </summary>
    public class InvoiceDetail
    {
        public int COMPID { get; set; }
        public int ID { get; set; }
        public int InvTypeID { get; set; }
        public string FISCAL { get; set; }
        public int SLNO { get; set; }
        public Nullable<int> ItemID { get; set; }
        public Nullable<double> Qty { get; set; }
        public Nullable<double> Rate { get; set; }
        public Nullable<double> sRate { get; set; }
        public Nullable<int> TaxID { get; set; }
        public Nullable<double> TaxAmt { get; set; }
        public Nullable<double> GrossAmt { get; set; }
        public Nullable<double> NetAmount { get; set; }
        public string Description { get; set; }
        public long UNQID { get; set; }

        public virtual InvoiceMaster InvoiceMaster { get; set; }
        public virtual ProductMaster ProductMaster { get; set; }
        public virtual TaxMaster TaxMaster { get; set; }
    }
}
