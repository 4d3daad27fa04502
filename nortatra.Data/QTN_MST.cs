/*
 * Entity class for a header record with client, scope, terms and amount data, owning QTN_DET
 * lines. The constructor starts that collection empty.
 */
namespace nortatra.Data
{

using System;
    using System.Collections.Generic;
    
public class QTN_MST
{

    public QTN_MST()
    {

        this.QTN_DET = new HashSet<QTN_DET>();

    }


    public int COMPID { get; set; }

    public int ID { get; set; }

    public string FISCAL { get; set; }

    public Nullable<System.DateTime> QTNDate { get; set; }

    public Nullable<int> ClientID { get; set; }

    /// <summary>
    /// Client name, address and location are plain text beside the nullable ClientID, so they are
    /// kept even when no client id is set.
    /// </summary>
    public string ClientName { get; set; }

    public string ClientAddress { get; set; }

    public string ClientLocation { get; set; }

    public string Scope { get; set; }

    public string TANDC { get; set; }

    /// <summary>
    /// Stored as given; nothing here sums it from the QTN_DET lines.
    /// </summary>
    public Nullable<double> NetAmount { get; set; }

    public string WorkOrderNo { get; set; }

    public Nullable<int> UserID { get; set; }

    public Nullable<System.DateTime> TimeStamp { get; set; }

    public virtual ICollection<QTN_DET> QTN_DET { get; set; }

}

}
