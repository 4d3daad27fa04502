using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Core.Forms;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Quotations (QTN_MST, QTN_DET), numbered per company and fiscal year: a client picked from
    /// the clients or typed with address and location, scope of work, work order number, terms
    /// (QtnTC) and item lines; printed through viewReport with the company details and the
    /// quotation colour scheme.
    /// </summary>
    public partial class Qtn : Template
    {
        /// <summary>The terms and conditions, edited through QtnTC.</summary>
        private string TC = "";

        public Qtn()
        {
            InitializeComponent();
            Class.Support.setUAC(this);
        }

        private void Qtn_Load(object sender, EventArgs e) => NewEntry();

        public void NewEntry()
        {
            using (var db = new IMSEntities())
                txtno.Text = NextNo(db).ToString();
            // A null Tag marks a new quotation, so the next save inserts rather than updates.
            txtno.Tag = null;
            dtpDate.Value = DateTime.Today;
            txtclient.Text = txtaddr.Text = txtlocation.Text = txtscope.Text = txtwo.Text = txtnet.Text = "";
            TC = "";
            // This drops every item row and keeps only the header.
            grd.Rows.Count = grd.Rows.Fixed;
        }

        /// <summary>
        /// Numbers run per company and fiscal year, from 1 upward; a max of 41 gives 42. The number
        /// shown on a new entry is only a preview, since the insert on save calls this again.
        /// </summary>
        private static int NextNo(IMSEntities db) =>
            (db.QTN_MST.Where(q => q.COMPID == Main.gs_comp_code && q.FISCAL == Main.gs_Fiscal_Year).Max(q => (int?)q.ID) ?? 0) + 1;

        private void btnNew_Click(object sender, EventArgs e) => NewEntry();

        // A typed name is a client of its own; a picked one sets the Tag after its name.
        private void txtclient_TextChanged(object sender, EventArgs e) => txtclient.Tag = null;

        private void btnclient_Click(object sender, EventArgs e)
        {
            using (var db = new IMSEntities())
                new Search(db.ClientDetails.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.PARTY_NAME).Select(c => new { c.ID, c.PARTY_NAME, c.LOCATION, c.MOB, c.ADDR }).ToList()).ShowDialog();
            if (Main.srow == null) return;
            txtclient.Text = Main.srow.DataSource.PARTY_NAME;
            // The Tag is set after Text because setting Text raises TextChanged, which clears the
            // Tag.
            txtclient.Tag = Main.srow.DataSource.ID;
            txtaddr.Text = Main.srow.DataSource.ADDR;
            txtlocation.Text = Main.srow.DataSource.LOCATION;
        }

        private void btnTC_Click(object sender, EventArgs e)
        {
            QtnTC tc = new QtnTC(TC, VisualStyle);
            tc.StartPosition = FormStartPosition.CenterScreen;
            tc.ShowDialog();
            // TC is replaced by the dialog's text however the dialog was closed.
            TC = tc.QtnText;
        }

        /// <summary>The item cell is filled from a product search (as in BOM), not typed.</summary>
        private void grd_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (grd.Cols[e.Col].Name != "item") return;
            // Cancelling keeps the cell from opening for typing; the value comes from the search
            // below.
            e.Cancel = true;
            using (var db = new IMSEntities())
            {
                var data = db.ProductMasters.Where(d => d.COMPID == Main.gs_comp_code).OrderBy(d => d.ProductName)
                    .Select(d => new { d.ID, ItemName = d.ProductName, HSN = d.HSNCODE, d.Rate, d.UnitMaster.UnitName, Tax = d.TaxMaster.TaxName }).ToList();
                new Search(data, 6).ShowDialog();
            }
            if (Main.srow == null) return;
            grd[e.Row, "code"] = Main.srow.DataSource.ID;
            grd[e.Row, "item"] = Main.srow.DataSource.ItemName;
            grd[e.Row, "rate"] = Main.srow.DataSource.Rate;
            // A quantity already entered is kept; only an empty one becomes 1.
            if (grd[e.Row, "qty"] == null) grd[e.Row, "qty"] = 1;
            // The edit was cancelled, so AfterEdit never fires; the totals are recomputed here
            // instead.
            grd_AfterEdit(sender, e);
        }

        /// <summary>Works out the line amounts and the net amount.</summary>
        private void grd_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            double net = 0;
            for (int r = grd.Rows.Fixed; r < grd.Rows.Count; r++)
            {
                // Every row is recomputed on each call, and e is not read, so deletes and loads
                // can call this with any arguments. Empty qty or rate counts as 0. For example,
                // qty 3 and rate 12.50 give 37.50.
                double amount = Convert.ToInt32(grd[r, "qty"] ?? 0) * Convert.ToDouble(grd[r, "rate"] ?? 0);
                grd[r, "amount"] = amount;
                net += amount;
            }
            txtnet.Text = net.ToString("N2");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtclient.Text.Trim() == "") { MessageBox.Show("Enter the client"); return; }
            // A line needs an item or a description.
            var lines = Enumerable.Range(grd.Rows.Fixed, grd.Rows.Count - grd.Rows.Fixed)
                .Where(r => grd[r, "code"] != null || !string.IsNullOrWhiteSpace(Convert.ToString(grd[r, "desc"]))).ToList();
            if (lines.Count == 0) { MessageBox.Show("Add the items"); return; }
            try
            {
                using (var db = new IMSEntities())
                {
                    QTN_MST q;
                    // With no Tag this inserts under a fresh number. Otherwise the quotation is
                    // loaded and all its lines are dropped, to be re-added below from the grid.
                    if (txtno.Tag == null)
                        q = db.QTN_MST.Add(new QTN_MST { COMPID = Main.gs_comp_code, ID = NextNo(db), FISCAL = Main.gs_Fiscal_Year });
                    else
                    {
                        int id = Convert.ToInt32(txtno.Tag);
                        q = db.QTN_MST.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id && d.FISCAL == Main.gs_Fiscal_Year);
                        // ToList copies the lines first, because removing them changes the
                        // navigation collection.
                        db.QTN_DET.RemoveRange(q.QTN_DET.ToList());
                    }
                    q.QTNDate = dtpDate.Value.Date;
                    // A typed client has no Tag, so ClientID is saved as null.
                    q.ClientID = (int?)txtclient.Tag;
                    q.ClientName = txtclient.Text.Trim();
                    q.ClientAddress = txtaddr.Text;
                    q.ClientLocation = txtlocation.Text;
                    q.Scope = txtscope.Text;
                    q.WorkOrderNo = txtwo.Text;
                    q.TANDC = TC;
                    q.UserID = Main.gs_USERID;
                    q.TimeStamp = DateTime.Now;
                    int slno = 0;
                    foreach (int r in lines)
                        db.QTN_DET.Add(new QTN_DET
                        {
                            COMPID = q.COMPID, ID = q.ID, FISCAL = q.FISCAL, SLNO = ++slno,
                            ItemID = (int?)grd[r, "code"],
                            ItemDesc = Convert.ToString(grd[r, "desc"]),
                            Qty = Convert.ToInt32(grd[r, "qty"] ?? 0),
                            Rate = Convert.ToDouble(grd[r, "rate"] ?? 0),
                            NetAmount = Convert.ToDouble(grd[r, "amount"] ?? 0),
                        });
                    // The net covers only the lines saved, not rows skipped for having neither an
                    // item nor a description.
                    q.NetAmount = lines.Sum(r => Convert.ToDouble(grd[r, "amount"] ?? 0));
                    db.SaveChanges();
                    // The saved quotation stays open, to be printed.
                    txtno.Text = q.ID.ToString();
                    // The Tag now marks a saved quotation, so the next save updates it instead of
                    // inserting.
                    txtno.Tag = q.ID;
                }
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
                new Search(db.QTN_MST.Where(q => q.COMPID == Main.gs_comp_code && q.FISCAL == Main.gs_Fiscal_Year).OrderByDescending(q => q.ID)
                    .Select(q => new { q.ID, q.QTNDate, q.ClientName, q.WorkOrderNo, q.NetAmount }).ToList()).ShowDialog();
                // Nothing picked leaves the form as it was.
                if (Main.srow == null) return;
                int id = Main.srow.DataSource.ID;
                var m = db.QTN_MST.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id && d.FISCAL == Main.gs_Fiscal_Year);
                txtno.Text = id.ToString();
                txtno.Tag = id;
                // A quotation with no date shows today.
                dtpDate.Value = m.QTNDate ?? DateTime.Today;
                txtclient.Text = m.ClientName;
                // The Tag is set after Text for the same reason: TextChanged clears it.
                txtclient.Tag = m.ClientID;
                txtaddr.Text = m.ClientAddress;
                txtlocation.Text = m.ClientLocation;
                txtscope.Text = m.Scope;
                txtwo.Text = m.WorkOrderNo;
                TC = m.TANDC ?? "";
                grd.Rows.Count = grd.Rows.Fixed;
                foreach (var d in m.QTN_DET.OrderBy(d => d.SLNO))
                {
                    var row = grd.Rows.Add();
                    row["code"] = d.ItemID;
                    // A line with only a description has no product, so the item cell stays empty.
                    row["item"] = d.ProductMaster?.ProductName;
                    row["desc"] = d.ItemDesc;
                    row["qty"] = d.Qty;
                    row["rate"] = d.Rate;
                }
                // Amounts are not loaded from the saved lines; they are recomputed from qty and
                // rate, along with the net.
                grd_AfterEdit(sender, null);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (txtno.Tag == null) { MessageBox.Show("No quotation selected"); return; }
            if (MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                using (var db = new IMSEntities())
                {
                    int id = Convert.ToInt32(txtno.Tag);
                    db.QTN_MST.Remove(db.QTN_MST.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id && d.FISCAL == Main.gs_Fiscal_Year));
                    db.SaveChanges();
                }
                // After a delete the form starts a new quotation.
                NewEntry();
            }
            catch (Exception ex)
            {
                Support.ShowError(ex);
            }
        }

        /// <summary>Shows the saved quotation (as saved) through viewReport, from where it prints.</summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The report reads the database, so edits not yet saved do not appear in it.
            if (txtno.Tag == null) { MessageBox.Show("No quotation selected"); return; }
            int id = Convert.ToInt32(txtno.Tag);
            var tables = new List<DataTable>();
            string tc;
            using (var db = new IMSEntities())
            {
                var company = db.Companies.Where(c => c.ID == Main.gs_comp_code).Select(c => new { c.Name, c.Address, c.Phone, c.Mobile, c.Email, c.Website_addres, c.GST }).ToList().ConvetToTable();
                // The report gets its tables under these names.
                company.TableName = "company";
                var mst = db.QTN_MST.Where(d => d.COMPID == Main.gs_comp_code && d.ID == id && d.FISCAL == Main.gs_Fiscal_Year)
                    .Select(d => new { d.ID, d.QTNDate, d.ClientName, d.ClientAddress, d.ClientLocation, d.Scope, d.WorkOrderNo, d.NetAmount }).ToList().ConvetToTable();
                mst.TableName = "QtnMst";
                var det = db.QTN_DET.Where(d => d.COMPID == Main.gs_comp_code && d.ID == id && d.FISCAL == Main.gs_Fiscal_Year).OrderBy(d => d.SLNO)
                    .Select(d => new { d.SLNO, Item = d.ProductMaster.ProductName, d.ItemDesc, d.Qty, d.Rate, Amount = d.NetAmount }).ToList().ConvetToTable();
                det.TableName = "QtnDet";
                tc = db.QTN_MST.Where(d => d.COMPID == Main.gs_comp_code && d.ID == id && d.FISCAL == Main.gs_Fiscal_Year).Select(d => d.TANDC).Single();
                tables.Add(company);
                tables.Add(mst);
                tables.Add(det);
            }
            var c = Main.Props.QuotationColorScheme;
            var p = new List<rptParams>
            {
                new rptParams { paramName = "ColorScheme", paramValue = "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2") },
                new rptParams { paramName = "TC", paramValue = tc },
            };
            // The title takes the form "Quotation <fiscal year>_<number>".
            new viewReport().showReport(tables, "Quotation.rdl", "Quotation " + Main.gs_Fiscal_Year + "_" + id, p);
        }
    }
}
