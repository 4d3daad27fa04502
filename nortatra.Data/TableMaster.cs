/*
 * Entity class for a table with a name and seating count, owning the KotMaster rows linked to it;
 * the constructor starts that collection empty.
 */
namespace nortatra.Data
{

using System;
    using System.Collections.Generic;
    
public class TableMaster
{

    public TableMaster()
    {

        this.KotMasters = new HashSet<KotMaster>();

    }


    public int ID { get; set; }

    public string TableName { get; set; }

    public Nullable<int> Seating { get; set; }

    public Nullable<int> UserID { get; set; }

    public Nullable<System.DateTime> TimeStamp { get; set; }

    public virtual ICollection<KotMaster> KotMasters { get; set; }

}

}
