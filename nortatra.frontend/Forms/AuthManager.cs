/*
 * Lets a user pick someone in the left grid and set their per-module VIEW, ADD, EDIT and DELETE
 * rights in the right grid. Clicking a user first creates an all-false permission row for each
 * module that has none, then fills the rights grid from raw SQL headed by a fixed 'All Module'
 * row. Each flag edit is saved at once, and an edit on the 'All Module' row is copied to every
 * module row through the same handler.
 */
using nortatra.Core.Class;
using nortatra.Data;
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;

namespace nortatra.frontend.Forms
{
    public partial class AuthManager : C1.Win.C1Ribbon.C1RibbonForm
    {
        public AuthManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Row shape for the raw SQL in grdUsers_Click; property names match the query's column
        /// aliases, and the flags are nullable since they come from the permission table.
        /// </summary>
        public class UserAcc
        {
            public int Module { get; set; }
            public string ModuleName { get; set; }
            public bool? VIEW { get; set; }
            public bool? ADD { get; set; }
            public bool? EDIT { get; set; }
            public bool? DELETE { get; set; }
        }

        private void AuthManager_Load(object sender, EventArgs e)
        {
            using (var _ERP = new IMSEntities())
            {
                grdUsers.DataSource = _ERP.Users.Select(d => new { d.UserId, d.UserName, Roles = d.UserRoles.ToList().FirstOrDefault().Role.RoleName }).ToList();
                grdUsers.Cols["UserId"].Visible = false;
                grdUsers.AutoSizeCols();
                // Leaves the rights grid as a bare header cell until a user is clicked.
                flex.Rows.Count = 1;
                flex.Cols.Count = 1;
            }

        }

        private void flex_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                // With the fixed column at 0, Module at 1 and ModuleName at 2, only the four flag
                // columns (3 to 6) are saved; edits elsewhere are marked cancelled.
                if (e.Col > 2)
                {
                    // Row 0 is the header, so row 1 holds the 'All Module' row, the query's first
                    // result.
                    if (e.Row == 1)
                    {
                        foreach (C1.Win.C1FlexGrid.Row row in flex.Rows)
                        {
                            if (row.Index > 1)
                            {
                                flex[row.Index, e.Col] = (bool)flex[1, e.Col];
                                // Recursing with the module row's index takes the save branch, so
                                // one tick on row 1 writes one database row per module.
                                flex_AfterEdit(sender, new C1.Win.C1FlexGrid.RowColEventArgs(row.Index, e.Col));
                                this.Cursor = Cursors.Default;
                                // Lets the grid repaint while the rows are saved one at a time.
                                Application.DoEvents();
                            }

                        }
                    }
                    // The 'All Module' row (Module 0) is only copied to the module rows; it is not
                    // saved itself.
                    else
                    using (var _ERP = new IMSEntities())
                    {
                        // Permissions go to the user currently selected in the left grid, the same
                        // user grdUsers_Click loaded.
                        int userid = (int)grdUsers[grdUsers.Row, "UserId"];
                        int ModuleID = (int)flex[e.Row, "Module"];
                        var res = _ERP.UserAceessPermissions.Where(d => d.UserID == userid && d.ModuleID == ModuleID);
                        // Updates the existing record or inserts one; in both cases a null cell is
                        // stored as false.
                        if (res.Any())
                        {
                            var m = res.FirstOrDefault();
                            m.ADD = flex[e.Row, "ADD"] != null && (bool)flex[e.Row, "ADD"];
                            m.VIEW = flex[e.Row, "VIEW"] != null && (bool)flex[e.Row, "VIEW"];
                            m.DELETE = flex[e.Row, "DELETE"] == null ? false : (bool?)flex[e.Row, "DELETE"];
                            m.EDIT = flex[e.Row, "EDIT"] != null && (bool)flex[e.Row, "EDIT"];
                            m.UserID = userid;
                            m.ModuleID = (int)flex[e.Row, "Module"];
                            _ERP.Entry(m).State = EntityState.Modified;
                            _ERP.SaveChanges();
                            this.Cursor = Cursors.Default;
                        }
                        else
                        {
                            var m = new UserAceessPermission();
                            m.ADD = (flex[e.Row, "ADD"] != null && (bool)flex[e.Row, "ADD"]);
                            m.VIEW = flex[e.Row, "VIEW"] != null && (bool)flex[e.Row, "VIEW"];
                            m.DELETE = flex[e.Row, "DELETE"] == null ? false : (bool?)flex[e.Row, "DELETE"];
                            m.EDIT = flex[e.Row, "EDIT"] != null && (bool)flex[e.Row, "EDIT"];
                            m.UserID = userid;
                            m.ModuleID = (int)flex[e.Row, "Module"];
                            _ERP.UserAceessPermissions.Add(m);
                            _ERP.SaveChanges();
                            this.Cursor = Cursors.Default;
                        }

                    }

                }
                else
                {
                    e.Cancel = true;
                }



                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                ex.ShowError();
            }
            finally
            {
                // Whatever path ran, the cursor ends at the default.
                this.Cursor = Cursors.Default;
            }
        }

        private void grdUsers_Click(object sender, EventArgs e)
        {
            // Seeding and reading share one TransactionScope; an exception skips Complete, so the
            // inserts are not committed.
            using (TransactionScope Trnx = new TransactionScope())
            {
                try
                {
                    int userid = (int)grdUsers[grdUsers.Row, "UserId"];
                    // The WHERE on the permission table's userid keeps only modules that have a
                    // row for this user, which is why the loop below first creates one for each
                    // module lacking it.
                    string roleQuery = "select 0 Module, 'All Module' ModuleName ,cast(0 as bit) [VIEW],cast(0 as bit) [ADD],cast(0 as bit) [EDIT], cast(0 as bit) [DELETE], 0 UserID"+
                        "   Union all SELECT    m.ModuleID AS Module, m.ModuleName, uap.[VIEW], uap.[ADD], uap.EDIT, uap.[DELETE], uap.UserID FROM      dbo.Modules AS m LEFT OUTER JOIN              dbo.UserAceessPermissions AS uap ON m.ModuleID = uap.ModuleID " +
                        " where userid=@userid";
                    using (var _ERP = new IMSEntities())
                    {
                        // New IDs are set explicitly: one above the current largest, or 1 for an
                        // empty table; for example, a largest ID of 41 gives 42, 43 and so on to
                        // the modules added here.
                        int nextID = 1;
                        if (_ERP.UserAceessPermissions.Any())
                            nextID = _ERP.UserAceessPermissions.Max(c => c.ID) + 1;
                        foreach (var m in _ERP.Modules)
                        {
                            var existing = _ERP.UserAceessPermissions.Where(d => d.UserID == userid && d.ModuleID == m.ModuleID);
                            if (!existing.Any())
                            {
                                var permission = new UserAceessPermission { ModuleID = m.ModuleID, ID = nextID++, ADD = false, EDIT = false, DELETE = false, VIEW = false, UserID = userid };
                                _ERP.UserAceessPermissions.Add(permission);
                                _ERP.SaveChanges();
                            }
                        }

                        var flexDS = _ERP.Database.SqlQuery<UserAcc>(roleQuery, new SqlParameter("@userid", userid));
                        flex.DataSource = flexDS.ToList();
                        // Module stays bound so flex_AfterEdit can read it, but is hidden from
                        // view.
                        flex.Cols["Module"].Visible = false;
                        flex.AutoSizeCols();
                    }
                    Trnx.Complete();
                }
                catch (Exception ex)
                {
                    Trnx.Dispose();
                    ex.ShowError();
                }
            }

        }
    }
}
