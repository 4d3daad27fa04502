/*
 * Entity class for a tax with its value and CGST, IGST and SGST parts, plus an account code. The
 * constructor starts the invoice and product collections as empty HashSets.
 */
namespace nortatra.Data
{

using System;
    using System.Collections.Generic;
    
public class TaxMaster
{

    public TaxMaster()
    {

        this.InvoiceDetails = new HashSet<InvoiceDetail>();

        this.ProductMasters = new HashSet<ProductMaster>();

    }


    public int COMPID { get; set; }

    public int ID { get; set; }

    public string TaxName { get; set; }

    /// <summary>
    /// TaxValue and its three parts are separate nullable doubles, and nothing in this class keeps
    /// them consistent.
    /// </summary>
    public Nullable<double> TaxValue { get; set; }

    public Nullable<double> CGST { get; set; }

    public Nullable<double> IGST { get; set; }

    public Nullable<double> SGST { get; set; }

    public Nullable<int> UserID { get; set; }

    public Nullable<System.DateTime> TimeStamp { get; set; }

    public Nullable<int> Acc_CODE { get; set; }

    public virtual ICollection<InvoiceDetail> InvoiceDetails { get; set; }

    public virtual ICollection<ProductMaster> ProductMasters { get; set; }

}

}
