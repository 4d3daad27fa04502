namespace nortatra.Data
{
    using System;

    /// <summary>
    /// An invoice (transaction) type, table InvTypes. QtyBehavior is the stock direction: 1 brings
    /// goods in (purchase), -1 takes them out (sales), 0 leaves stock alone.
    /// </summary>
    public class InvType
    {
        public int COMPID { get; set; }
        public int ID { get; set; }
        public string InvTypeName { get; set; }
        /// <summary>The prefix printed before the invoice number, for example "INV".</summary>
        public string InvTag { get; set; }
        public Nullable<int> QtyBehavior { get; set; }
        /// <summary>The number the first invoice of a fiscal year gets.</summary>
        public Nullable<int> InvStartNo { get; set; }
        /// <summary>The sales or purchase account (fa_coa) the invoice posts its gross amount to.</summary>
        public Nullable<int> Acc_Code { get; set; }
        /// <summary>The report definition the invoice prints with.</summary>
        public string InvRDL { get; set; }
        public string InvCaption { get; set; }
        /// <summary>"Compact" prints on a narrow (thermal) page; anything else on A4.</summary>
        public string InvStyle { get; set; }
        public string InvColorScheme { get; set; }
        /// <summary>The journal type (fa_jh.jv_type) of the voucher the invoice posts: 7 sales, 8 purchase.</summary>
        public Nullable<int> JVType { get; set; }
    }
}
