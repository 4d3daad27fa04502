/*
 * Entity class for a record tied to one TableMaster and holding KOTDetail rows; the constructor
 * starts that collection as an empty HashSet so details can be added at once.
 */
namespace nortatra.Data
{

using System;
    using System.Collections.Generic;
    
public class KotMaster
{

    public KotMaster()
    {

        this.KOTDetails = new HashSet<KOTDetail>();

    }


    public int ID { get; set; }

    public Nullable<int> TableID { get; set; }

    public Nullable<System.DateTime> TimeStamp { get; set; }

    public Nullable<int> UserID { get; set; }

    public Nullable<int> Status { get; set; }

    public string Notes { get; set; }

    public virtual ICollection<KOTDetail> KOTDetails { get; set; }

    public virtual TableMaster TableMaster { get; set; }

}

}
