/*
 * Entity class for a product with stock, rate, image and barcode data. It holds nullable tax, type
 * and unit ids that sit beside navigation properties to those rows. The constructor sets the
 * invoice, KOTDetail and QTN_DET collections to empty HashSets, so they are never null on a new
 * object.
 */
namespace nortatra.Data
{

using System;
    using System.Collections.Generic;
    
public class ProductMaster
{

    public ProductMaster()
    {

        this.InvoiceDetails = new HashSet<InvoiceDetail>();

        this.KOTDetails = new HashSet<KOTDetail>();

        this.QTN_DET = new HashSet<QTN_DET>();

    }


    public int COMPID { get; set; }

    public int ID { get; set; }

    /// <summary>
    /// TaxID, TypeID and UnitID are nullable, so a product can exist without a tax, type or unit,
    /// and the matching navigation properties may then be null.
    /// </summary>
    public Nullable<int> TaxID { get; set; }

    public Nullable<int> TypeID { get; set; }

    public Nullable<int> UnitID { get; set; }

    public string HSNCODE { get; set; }

    public Nullable<double> Rate { get; set; }

    public Nullable<int> CurStock { get; set; }

    public string Remarks { get; set; }

    public string ProductName { get; set; }

    public Nullable<int> UserID { get; set; }

    public Nullable<System.DateTime> TimeStamp { get; set; }

    /// <summary>
    /// The image can be held inline as bytes here or as a path in ProductImagePath; nothing in this
    /// class keeps the two in step.
    /// </summary>
    public byte[] ProductImage { get; set; }

    public string BarCode { get; set; }

    public Nullable<int> SRQ { get; set; }

    public string ProductImagePath { get; set; }

    public virtual ICollection<InvoiceDetail> InvoiceDetails { get; set; }

    public virtual ICollection<KOTDetail> KOTDetails { get; set; }

    public virtual ProductType ProductType { get; set; }

    public virtual TaxMaster TaxMaster { get; set; }

    public virtual UnitMaster UnitMaster { get; set; }

    public virtual ICollection<QTN_DET> QTN_DET { get; set; }

}

}
