using System;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Transaction (invoice) types (InvType): the number tag and first number, whether stock comes
    /// in, goes out or stays, the sales or purchase account, and how InvoicePOS prints them.
    /// </summary>
    public partial class Types : Template
    {
        /// <summary>QtyBehavior of the Stock list's items: Inward, Outward, Other.</summary>
        private static readonly int[] behaviors = { 1, -1, 0 };

        public Types()
        {
            InitializeComponent();
            Class.Support.setUAC(this);
        }

        private void Types_Load(object sender, EventArgs e)
        {
            using (var db = new IMSEntities())
                cmbaccount.DataSource = db.fa_coa.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.ACC_NAME).Select(c => new { c.ACC_CODE, c.ACC_NAME }).ToList();
            cmbaccount.ValueMember = "ACC_CODE";
            cmbaccount.DisplayMember = "ACC_NAME";
            NewEntry();
        }

        public void NewEntry()
        {
            using (var db = new IMSEntities())
                txtcode.Text = ((db.InvTypes.Where(c => c.COMPID == Main.gs_comp_code).Max(c => (int?)c.ID) ?? 0) + 1).ToString();
            // A null Tag marks a new record, so the next save inserts rather than updates.
            txtcode.Tag = null;
            txtname.Text = txttag.Text = txtcaption.Text = txtcolor.Text = "";
            txtstart.Text = "1";
            txtrdl.Text = "Invoice.rdl";
            cmbbehavior.SelectedIndex = 1;
            cmbstyle.SelectedIndex = 0;
            cmbaccount.SelectValue(null);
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
                    var t = txtcode.Tag == null ? db.InvTypes.Add(new InvType { COMPID = Main.gs_comp_code, ID = id })
                        : db.InvTypes.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                    string oldName = t.InvTypeName ?? txtname.Text.Trim();
                    t.InvTypeName = txtname.Text.Trim();
                    t.InvTag = txttag.Text;
                    t.QtyBehavior = behaviors[cmbbehavior.SelectedIndex];
                    // Invoices of outward types post journal type 7 (sales), inward ones 8 (purchase).
                    t.JVType = t.QtyBehavior == -1 ? 7 : t.QtyBehavior == 1 ? 8 : (int?)null;
                    t.InvStartNo = Convert.ToInt32(txtstart.Text);
                    t.Acc_Code = (int?)cmbaccount.SelectedValue;
                    t.InvCaption = txtcaption.Text;
                    t.InvRDL = txtrdl.Text;
                    t.InvStyle = cmbstyle.Text;
                    t.InvColorScheme = txtcolor.Text;
                    // The type's name is also its permission module (MainForm matches them), so a
                    // renamed type takes its module's rights along and a new one gets a module.
                    var module = db.Modules.FirstOrDefault(m => m.ModuleName == oldName);
                    if (module != null) module.ModuleName = t.InvTypeName;
                    else db.Modules.Add(new Module { ModuleID = (db.Modules.Max(m => (int?)m.ModuleID) ?? 0) + 1, ModuleName = t.InvTypeName });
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
            {
                new Search(db.InvTypes.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.InvTypeName).Select(c => new { c.ID, c.InvTypeName, c.InvTag }).ToList()).ShowDialog();
                // Nothing picked leaves the form as it was.
                if (Main.srow == null) return;
                int id = Main.srow.DataSource.ID;
                var t = db.InvTypes.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                txtcode.Text = id.ToString();
                txtcode.Tag = id;
                txtname.Text = t.InvTypeName;
                txttag.Text = t.InvTag;
                cmbbehavior.SelectedIndex = Array.IndexOf(behaviors, t.QtyBehavior ?? 0);
                txtstart.Text = Convert.ToString(t.InvStartNo);
                cmbaccount.SelectValue(t.Acc_Code);
                txtcaption.Text = t.InvCaption;
                txtrdl.Text = t.InvRDL;
                cmbstyle.SelectedIndex = t.InvStyle == "Compact" ? 1 : 0;
                txtcolor.Text = t.InvColorScheme;
            }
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
                    db.InvTypes.Remove(db.InvTypes.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id));
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception)
            {
                // A type that invoices use is kept (the database refuses to remove it).
                MessageBox.Show("Error in deleting entry: it may be in use");
            }
        }
    }
}
