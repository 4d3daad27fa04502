/*
 * Entity class for one detail line under a QTN_MST, numbered by SLNO and linked by the nullable
 * ItemID to a product.
 */
namespace nortatra.Data
{
using System;
    
public class QTN_DET
{
    public int COMPID { get; set; }

    public int ID { get; set; }

    public int SLNO { get; set; }

    public string FISCAL { get; set; }

    public Nullable<int> ItemID { get; set; }

    public string ItemDesc { get; set; }

    /// <summary>
    /// NetAmount is stored as given; nothing here computes it from Qty times Rate.
    /// </summary>
    public Nullable<double> NetAmount { get; set; }

    public Nullable<int> Qty { get; set; }

    public Nullable<double> Rate { get; set; }

    public virtual QTN_MST QTN_MST { get; set; }

    public virtual ProductMaster ProductMaster { get; set; }
}

}
