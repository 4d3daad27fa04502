using System;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Tax rates (TaxMaster) with their CGST, SGST and IGST parts. Each tax has a ledger account of
    /// its name under Duties &amp; Taxes, which InvoicePOS posts the tax of its lines to.
    /// </summary>
    public partial class Tax : Template
    {
        /// <summary>The Duties &amp; Taxes group of the schema's seed.</summary>
        private const int DutiesAndTaxes = 1018;

        public Tax()
        {
            InitializeComponent();
            Class.Support.setUAC(this);
        }

        public void NewEntry()
        {
            using (var db = new IMSEntities())
                txtcode.Text = ((db.TaxMasters.Where(c => c.COMPID == Main.gs_comp_code).Max(c => (int?)c.ID) ?? 0) + 1).ToString();
            // A null Tag marks a new record, so the next save inserts rather than updates.
            txtcode.Tag = null;
            txtname.Text = txtrate.Text = txtcgst.Text = txtsgst.Text = txtigst.Text = "";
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
                    var t = txtcode.Tag == null ? db.TaxMasters.Add(new TaxMaster { COMPID = Main.gs_comp_code, ID = id })
                        : db.TaxMasters.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                    t.TaxName = txtname.Text.Trim();
                    t.TaxValue = Support.ToDouble(txtrate.Text);
                    t.CGST = Support.ToDouble(txtcgst.Text);
                    t.SGST = Support.ToDouble(txtsgst.Text);
                    t.IGST = Support.ToDouble(txtigst.Text);
                    t.UserID = Main.gs_USERID;
                    t.TimeStamp = DateTime.Now;
                    // A new tax gets its account; an edited one renames the account it has.
                    t.Acc_CODE = Class.Support.AddOrEditCoa(t.TaxName, DutiesAndTaxes, t.Acc_CODE);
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
                new Search(db.TaxMasters.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.TaxName).Select(c => new { c.ID, c.TaxName, c.TaxValue }).ToList()).ShowDialog();
                // Nothing picked leaves the form as it was.
                if (Main.srow == null) return;
                int id = Main.srow.DataSource.ID;
                var t = db.TaxMasters.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                txtcode.Text = id.ToString();
                txtcode.Tag = id;
                txtname.Text = t.TaxName;
                txtrate.Text = Convert.ToString(t.TaxValue);
                txtcgst.Text = Convert.ToString(t.CGST);
                txtsgst.Text = Convert.ToString(t.SGST);
                txtigst.Text = Convert.ToString(t.IGST);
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
                    db.TaxMasters.Remove(db.TaxMasters.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id));
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception)
            {
                // A tax that products or invoice lines use is kept (the database refuses to remove
                // it). Its ledger account stays either way, with whatever was posted to it.
                MessageBox.Show("Error in deleting entry: it may be in use");
            }
        }

        private void Tax_Load(object sender, EventArgs e)
        {
            NewEntry();
        }
    }
}
