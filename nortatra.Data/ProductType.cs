/*
 * Entity class for a product type with a name and image path, owning ProductMaster rows; the
 * constructor starts that collection empty.
 */
namespace nortatra.Data
{
    using System.Collections.Generic;
    
public class ProductType
{

    public ProductType()
    {

        this.ProductMasters = new HashSet<ProductMaster>();

    }


    public int COMPID { get; set; }

    public int ID { get; set; }

    public string TypeName { get; set; }

    public string TypeImagePath { get; set; }

    public virtual ICollection<ProductMaster> ProductMasters { get; set; }

}

}
