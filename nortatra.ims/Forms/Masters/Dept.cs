using nortatra.Data;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Departments (Department) that employees belong to.
    /// </summary>
    public class Dept : CodeNameMaster<Department>
    {
        public Dept() : base("Department", "Department", "DeptName")
        {
        }
    }
}
