namespace nortatra.Data
{
    /// <summary>Links a user to a role, table UserRoles.</summary>
    public class UserRole
    {
        public int UserId { get; set; }
        public int RoleId { get; set; }

        public virtual User User { get; set; }
        public virtual Role Role { get; set; }
    }
}
