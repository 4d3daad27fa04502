/*
 * Entity class linking a User to a Module with view, add, edit and delete flags.
 */
namespace nortatra.Data
{
using System;
    
public class UserAceessPermission
{
    public int ID { get; set; }

    public Nullable<int> UserID { get; set; }

    public Nullable<int> ModuleID { get; set; }

    /// <summary>
    /// Each flag is a nullable bool, so null is a third state apart from false.
    /// </summary>
    public Nullable<bool> VIEW { get; set; }

    public Nullable<bool> ADD { get; set; }

    public Nullable<bool> EDIT { get; set; }

    public Nullable<bool> DELETE { get; set; }

    public string uGuid { get; set; }

    public virtual User User { get; set; }

    public virtual Module Module { get; set; }
}

}
