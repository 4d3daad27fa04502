using System;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Designations (Designation) that employees hold, numbered per company.
    /// </summary>
    public partial class Desig : Template
    {
        public Desig()
        {
            InitializeComponent();
            Class.Support.setUAC(this);
        }

        public void NewEntry()
        {
            using (var db = new IMSEntities())
                txtcode.Text = ((db.Designations.Where(c => c.COMPID == Main.gs_comp_code).Max(c => (int?)c.ID) ?? 0) + 1).ToString();
            // A null Tag marks a new record, so the next save inserts rather than updates.
            txtcode.Tag = null;
            txtname.Text = "";
        }

        private void btnNew_Click(object sender, EventArgs e) => NewEntry();

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtname.Text.Trim() == "") { MessageBox.Show("Enter a name"); return; }
            try
            {
                using (var db = new IMSEntities())
                {
                    int id = Convert.ToInt32(txtcode.Text);
                    var u = txtcode.Tag == null ? db.Designations.Add(new Designation { COMPID = Main.gs_comp_code, ID = id })
                        : db.Designations.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                    u.DesigName = txtname.Text.Trim();
                    u.UserID = Main.gs_USERID;
                    u.TimeStamp = DateTime.Now;
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception ex)
            {
                Support.ShowError(ex);
            }
        }

        private void btnsearch_Click(object sender, EventArgs e)
        {
            using (var db = new IMSEntities())
                new Search(db.Designations.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.DesigName).Select(c => new { c.ID, c.DesigName }).ToList()).ShowDialog();
            // Nothing picked leaves the form as it was.
            if (Main.srow == null) return;
            txtcode.Text = Convert.ToString(Main.srow.DataSource.ID);
            txtcode.Tag = Main.srow.DataSource.ID;
            txtname.Text = Main.srow.DataSource.DesigName;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (txtcode.Tag == null) { MessageBox.Show("No entry selected"); return; }
            if (MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                using (var db = new IMSEntities())
                {
                    int id = Convert.ToInt32(txtcode.Tag);
                    db.Designations.Remove(db.Designations.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id));
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception)
            {
                // One that employees refer to is kept (the database refuses to remove it).
                MessageBox.Show("Error in deleting entry: it may be in use");
            }
        }

        private void Desig_Load(object sender, EventArgs e)
        {
            NewEntry();
        }
    }
}
