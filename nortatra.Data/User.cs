namespace nortatra.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// A login, table Users. Password holds the MD5 hex digest that Support.GetMd5Hash makes, never
    /// the password itself.
    /// </summary>
    public class User
    {
        public User()
        {
            this.UserRoles = new HashSet<UserRole>();
        }

        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public virtual ICollection<UserRole> UserRoles { get; set; }
    }
}
