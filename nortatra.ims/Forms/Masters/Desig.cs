using nortatra.Data;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Designations (Designation) that employees hold.
    /// </summary>
    public class Desig : CodeNameMaster<Designation>
    {
        public Desig() : base("Designation", "Designation", "DesigName")
        {
        }
    }
}
