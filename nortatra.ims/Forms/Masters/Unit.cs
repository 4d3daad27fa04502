using nortatra.Data;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Units (UnitMaster) that products are counted in.
    /// </summary>
    public class Unit : CodeNameMaster<UnitMaster>
    {
        public Unit() : base("Units", "Unit", "UnitName")
        {
        }
    }
}
