/*
 * Maintains user records and their role. The name box's Tag holds the UserId of the entry being
 * edited, or null for a new one. Load fills the role list and starts a blank entry. Search lists
 * the users with their first role; picking one puts its id in the Tag, its name and role in the
 * boxes, and clears the password. Save inserts or updates according to the Tag. Delete removes the
 * user's permission rows, role links and the user. Each action opens its own IMSEntities context.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.fa.Forms
{
    /// <summary>
    /// The program's users: name, role and password (stored as Support.GetMd5Hash makes it; left
    /// empty on an edit, the password stays as it was).
    /// </summary>
    public partial class users : C1.Win.C1Ribbon.C1RibbonForm
    {
        public users()
        {
            InitializeComponent();
        }

        private void users_Load(object sender, EventArgs e)
        {
            using (IMSEntities db = new IMSEntities())
            {
                // ToList runs the query before the context is disposed, so the combo holds plain
                // loaded objects.
                cborole.DataSource = db.Roles.OrderBy(r => r.RoleId).ToList();
                // With RoleId as the value member, SelectedValue is the int role id that save
                // reads.
                cborole.ValueMember = "RoleId";
                cborole.DisplayMember = "RoleName";
            }
            NewEntry();
        }

        /// <summary>
        /// A null Tag marks a new entry; the default role is UserType.User cast to int so that it
        /// matches the RoleId values in the list.
        /// </summary>
        public void NewEntry()
        {
            txtname.Tag = null;
            txtname.Text = "";
            txtpwd.Text = "";
            cborole.SelectedValue = (int)UserType.User;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewEntry();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A password is demanded only for a new user; an edit with an empty password box
            // passes this check.
            if (string.IsNullOrWhiteSpace(txtname.Text) || cborole.SelectedValue == null || (txtname.Tag == null && txtpwd.Text == ""))
            {
                MessageBox.Show("Enter the user name, role and password", Text);
                return;
            }
            try
            {
                using (IMSEntities db = new IMSEntities())
                {
                    User u;
                    // Add returns the entity it now tracks, so the fields set below go into the
                    // insert.
                    if (txtname.Tag == null)
                        u = db.Users.Add(new User());
                    else
                    {
                        int id = (int)txtname.Tag;
                        // Include loads the role links for the check below; First throws if the
                        // user no longer exists, and the catch reports it.
                        u = db.Users.Include(x => x.UserRoles).First(x => x.UserId == id);
                    }
                    u.UserName = txtname.Text.Trim();
                    if (txtpwd.Text != "") u.Password = Support.GetMd5Hash(txtpwd.Text);
                    int role = (int)cborole.SelectedValue;
                    // Links are replaced only when the chosen role is not among them. For example,
                    // a user linked to role 2 and saved with role 2 is left alone; saved with role
                    // 3, every existing link is removed and one link to 3 is added.
                    if (!u.UserRoles.Any(r => r.RoleId == role))
                    {
                        db.UserRoles.RemoveRange(u.UserRoles.ToList());
                        u.UserRoles.Add(new UserRole { RoleId = role });
                    }
                    db.SaveChanges();
                }
                // Runs only after a successful save; on an error the entries stay in the boxes for
                // another try.
                NewEntry();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in saving user", Text);
            }
        }

        private void btnsearch_Click(object sender, EventArgs e)
        {
            using (IMSEntities db = new IMSEntities())
            {
                // The (int?) cast makes RoleId null for a user with no role link, instead of 0.
                var list = db.Users.OrderBy(u => u.UserName).Select(u => new { u.UserId, u.UserName, Role = u.UserRoles.Select(r => r.Role.RoleName).FirstOrDefault(), RoleId = u.UserRoles.Select(r => (int?)r.RoleId).FirstOrDefault() }).ToList();
                new Search(list, 3).ShowDialog();
            }
            // When Main.srow is null, nothing is loaded and the form keeps its current entry.
            if (Main.srow == null) return;
            // These property names must match the projection in the query above.
            txtname.Tag = (int)Main.srow.DataSource.UserId;
            txtname.Text = Main.srow.DataSource.UserName;
            txtpwd.Text = "";
            // A user with no role link shows the default User role.
            cborole.SelectedValue = Main.srow.DataSource.RoleId ?? (int)UserType.User;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (txtname.Tag == null)
            {
                MessageBox.Show("No entry selected");
                return;
            }
            if (MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                using (IMSEntities db = new IMSEntities())
                {
                    int id = (int)txtname.Tag;
                    User u = db.Users.Include(x => x.UserRoles).First(x => x.UserId == id);
                    // Permission rows and role links are removed along with the user in the same
                    // SaveChanges call.
                    db.UserAceessPermissions.RemoveRange(db.UserAceessPermissions.Where(p => p.UserID == id));
                    db.UserRoles.RemoveRange(u.UserRoles.ToList());
                    db.Users.Remove(u);
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in deleting entry");
            }
        }
    }
}
