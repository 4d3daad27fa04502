namespace nortatra.Data
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// An invoice header (table InvoiceMasters). Its key is COMPID, ID, InvTypeID and FISCAL, so
    /// each invoice type numbers its invoices within a fiscal year. Deleting a header deletes its
    /// lines (the database cascades), which InvoicePOS relies on when it saves an edited invoice.
    /// </summary>
    public class InvoiceMaster
    {
        public InvoiceMaster()
        {
            this.InvoiceDetails = new HashSet<InvoiceDetail>();
        }

        public int COMPID { get; set; }
        public int ID { get; set; }
        public int InvTypeID { get; set; }
        public string FISCAL { get; set; }
        public Nullable<DateTime> InvDate { get; set; }
        public Nullable<int> ClientID { get; set; }
        public string ClientName { get; set; }
        public string ClientAddress { get; set; }
        public string ClientLocation { get; set; }
        public string VchNo { get; set; }
        /// <summary>The index of nortatra.Core.Class.PayMode.</summary>
        public Nullable<int> PayMode { get; set; }
        /// <summary>The cash or bank account the invoice was settled through.</summary>
        public Nullable<int> Type { get; set; }
        public Nullable<double> Cess { get; set; }
        public Nullable<double> CessPer { get; set; }
        public Nullable<double> Advance { get; set; }
        public Nullable<double> Discount { get; set; }
        public Nullable<double> DiscountPer { get; set; }
        public Nullable<double> CashReceived { get; set; }
        public Nullable<double> Balance { get; set; }
        public Nullable<double> RoundOff { get; set; }
        public Nullable<double> GrossAmount { get; set; }
        public Nullable<double> GrossTax { get; set; }
        public Nullable<double> NetAmount { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<DateTime> TimeStamp { get; set; }
        /// <summary>The employee (Employees.ID) credited with the invoice.</summary>
        public Nullable<int> EmpRef { get; set; }
        public string TC { get; set; }
        public string PurInvNo { get; set; }
        public Nullable<DateTime> PurDelDate { get; set; }
        public string PurOtherInfo { get; set; }
        public string PurPONo { get; set; }

        public virtual ICollection<InvoiceDetail> InvoiceDetails { get; set; }
        public virtual InvType InvType { get; set; }
        public virtual ClientDetail ClientDetail { get; set; }
    }
}
