/*
 * Entity class for a unit of measure with a name, owning the ProductMaster rows that use it; the
 * constructor starts that collection empty.
 */
namespace nortatra.Data
{

using System;
    using System.Collections.Generic;
    
public class UnitMaster
{

    public UnitMaster()
    {

        this.ProductMasters = new HashSet<ProductMaster>();

    }


    public int COMPID { get; set; }

    public int ID { get; set; }

    public string UnitName { get; set; }

    public Nullable<int> UserID { get; set; }

    public Nullable<System.DateTime> TimeStamp { get; set; }

    public virtual ICollection<ProductMaster> ProductMasters { get; set; }

}

}
