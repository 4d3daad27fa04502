namespace nortatra.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// A role, table Roles. The seeded roles carry the names and numbers of
    /// nortatra.Core.Class.UserType (0 SuperAdmin ... 4 StoreKeeper).
    /// </summary>
    public class Role
    {
        public Role()
        {
            this.UserRoles = new HashSet<UserRole>();
        }

        public int RoleId { get; set; }
        public string RoleName { get; set; }

        public virtual ICollection<UserRole> UserRoles { get; set; }
    }
}
