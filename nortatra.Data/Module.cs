/*
 * Entity class for a module with name, group and description, owning UserAceessPermission rows;
 * the constructor starts that collection empty.
 */
namespace nortatra.Data
{
    using System.Collections.Generic;
    
public class Module
{

    public Module()
    {

        this.UserAceessPermissions = new HashSet<UserAceessPermission>();

    }


    public int ModuleID { get; set; }

    public string ModuleName { get; set; }

    public string Group { get; set; }

    public string ModuleDescription { get; set; }

    public virtual ICollection<UserAceessPermission> UserAceessPermissions { get; set; }

}

}
