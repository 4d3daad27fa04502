/*
 * Runs one voucher type's entry screen over the fa_jh header and fa_jd line tables. The in-memory
 * line list is the working copy: Add and Remove edit it, Fill redraws the grid and totals from it,
 * and Save writes it back inside one transaction. Load must run before NewEntry, since the fiscal
 * date range and the account lists are set there. The voucher number's Tag tells Save and Delete
 * whether a stored voucher is loaded for editing or a new one is being entered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.fa.Forms
{
    /// <summary>
    /// Voucher entry for one journal type: Cash Receipts (2), Cash Payment (3), Bank Receipts (4),
    /// Bank Payments (5), Journal Entry (6) and Contra Entry (9). Cash and bank vouchers post each
    /// line against the chosen cash or bank account, which takes the total on the other side as the
    /// last line; journal and contra lines carry their own debits and credits, which must balance.
    /// </summary>
    public partial class acEntry : C1.Win.C1Ribbon.C1RibbonForm
    {
        /// <summary>
        /// One entered row; btnAdd only admits rows where exactly one of Dr and Cr is nonzero.
        /// </summary>
        private class Line { public int Code; public string Name; public decimal Dr, Cr; }

        private readonly int jvType;
        /// <summary>
        /// The grid is rebuilt from this list on every change, so grid row n is list item n-1.
        /// </summary>
        private readonly List<Line> lines = new List<Line>();

        public acEntry(int jvType)
        {
            this.jvType = jvType;
            InitializeComponent();
            // Any type other than 2 to 6 falls through to the Contra Entry title.
            Text = jvType == 2 ? "Cash Receipts" : jvType == 3 ? "Cash Payment" : jvType == 4 ? "Bank Receipts"
                : jvType == 5 ? "Bank Payments" : jvType == 6 ? "Journal Entry" : "Contra Entry";
        }

        /// <summary>
        /// True for types 2 to 5 only; journal (6) and contra (9) are false.
        /// </summary>
        private bool CashBank => jvType >= 2 && jvType <= 5;

        // Receipts credit the lines and debit the cash or bank account; payments the reverse.
        private bool Receipt => jvType == (int)Support.JV_Types.Customer_Receipt || jvType == (int)Support.JV_Types.Bank_Receipt;

        private void acEntry_Load(object sender, EventArgs e)
        {
            // The range is set before NewEntry clamps the date into it.
            dtpdate.MinDate = Main.gs_Fiscal_Year_start;
            dtpdate.MaxDate = Main.gs_Fiscal_Year_end;
            using (IMSEntities db = new IMSEntities())
            {
                int cash = Main.gs_cmbCash, bank = Main.gs_cmbBank;
                var acs = db.fa_coa.Where(a => a.COMPID == Main.gs_comp_code);
                if (CashBank)
                {
                    // Types 2 and 3 pick from the cash group, types 4 and 5 from the bank group.
                    int grp = jvType <= 3 ? cash : bank;
                    cborefac.DataSource = acs.Where(a => a.Parent_code == grp).OrderBy(a => a.ACC_NAME).Select(a => new { a.ACC_CODE, a.ACC_NAME }).ToList();
                    cborefac.ValueMember = "ACC_CODE";
                    cborefac.DisplayMember = "ACC_NAME";
                }
                // Contra entries move money between cash and bank accounts; the others post to the
                // remaining accounts.
                var ac = jvType == 9 ? acs.Where(a => a.Parent_code == cash || a.Parent_code == bank) : acs.Where(a => a.Parent_code != cash && a.Parent_code != bank);
                cboac.DataSource = ac.OrderBy(a => a.ACC_NAME).Select(a => new { a.ACC_CODE, a.ACC_NAME }).ToList();
                cboac.ValueMember = "ACC_CODE";
                cboac.DisplayMember = "ACC_NAME";
            }
            lblrefac.Visible = cborefac.Visible = CashBank;
            lblrefac.Text = jvType <= 3 ? "Cash A/C" : "Bank A/C";
            // Receipts show only the credit box and payments only the debit box; journal and
            // contra show both.
            lbldr.Visible = txtdr.Visible = !CashBank || !Receipt;
            lblcr.Visible = txtcr.Visible = !CashBank || Receipt;
            if (CashBank) lbldr.Text = lblcr.Text = "Amount";
            NewEntry();
        }

        public void NewEntry()
        {
            using (IMSEntities db = new IMSEntities())
                txtno.Text = nextNo(db).ToString();
            txtno.Tag = null;
            // Today is clamped into the fiscal range, because a DateTimePicker throws when Value
            // falls outside MinDate and MaxDate.
            dtpdate.Value = DateTime.Today < dtpdate.MinDate ? dtpdate.MinDate : DateTime.Today > dtpdate.MaxDate ? dtpdate.MaxDate : DateTime.Today;
            txtnarration.Text = "";
            txtdr.Text = txtcr.Text = "";
            lines.Clear();
            Fill();
        }

        // Numbers run per company, voucher type and fiscal year, from 1.
        private int nextNo(IMSEntities db)
        {
            var q = db.fa_jh.Where(c => c.comp_code == Main.gs_comp_code && c.jv_type == jvType && c.jv_fy == Main.gs_Fiscal_Year);
            // Max over no rows would fail, so Any chooses the start value: with vouchers 1 to 7
            // stored this gives 8, with none it gives 1.
            return q.Any() ? q.Max(c => c.jv_no) + 1 : 1;
        }

        private void Fill()
        {
            // Keeps only the header row before re-adding one row per line.
            grd.Rows.Count = 1;
            foreach (Line l in lines)
            {
                var r = grd.Rows.Add();
                r["acc"] = l.Name;
                r["dr"] = l.Dr;
                r["cr"] = l.Cr;
            }
            lbltotal.Text = string.Format("Total  Dr {0:N2}   Cr {1:N2}", lines.Sum(l => l.Dr), lines.Sum(l => l.Cr));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            decimal dr = txtdr.Text.ToDecimal(), cr = txtcr.Text.ToDecimal();
            // The last test rejects both amounts zero and both nonzero: debit 100 with credit 0
            // passes, 0 and 0 fails.
            if (cboac.SelectedValue == null || dr < 0 || cr < 0 || (dr == 0) == (cr == 0))
            {
                MessageBox.Show("Select an account and enter a debit or a credit amount", Text);
                return;
            }
            lines.Add(new Line { Code = (int)cboac.SelectedValue, Name = cboac.Text, Dr = dr, Cr = cr });
            txtdr.Text = txtcr.Text = "";
            Fill();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so only rows 1 to lines.Count map to a line.
            if (grd.Row > 0 && grd.Row <= lines.Count)
            {
                lines.RemoveAt(grd.Row - 1);
                Fill();
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewEntry();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal dr = lines.Sum(l => l.Dr), cr = lines.Sum(l => l.Cr);
            // Cash and bank vouchers skip the balance check because the generated cash or bank
            // line balances them.
            string error = lines.Count == 0 ? "No entries to save" : CashBank ? (cborefac.SelectedValue == null ? "Select the " + lblrefac.Text : null)
                : dr != cr ? "Debit and credit totals differ" : null;
            if (error != null)
            {
                MessageBox.Show(error, Text);
                return;
            }
            try
            {
                int comp = Main.gs_comp_code;
                string fy = Main.gs_Fiscal_Year;
                using (IMSEntities db = new IMSEntities())
                using (var tr = db.Database.BeginTransaction())
                {
                    // An edited voucher keeps its header (number, and the invoice a payment voucher
                    // refers to); its old lines go first.
                    fa_jh jh;
                    if (txtno.Tag != null)
                    {
                        jh = db.fa_jh.Find(comp, (int)txtno.Tag, jvType, fy);
                        // Old lines are removed and saved first, so the rewritten lines take the
                        // same voucher number and serial numbers from 1.
                        db.fa_jd.RemoveRange(jh.fa_jd.ToList());
                        db.SaveChanges();
                    }
                    else jh = db.fa_jh.Add(new fa_jh { comp_code = comp, jv_no = nextNo(db), jv_type = jvType, jv_fy = fy, delete_stat = 0 });

                    // The number comes from the header, either the stored one or the one nextNo
                    // gave inside this transaction.
                    int no = jh.jv_no, refac = CashBank ? (int)cborefac.SelectedValue : 0;
                    // Cash and bank lines hold one side only, so adding both sums gives that
                    // side's total: receipt credits of 100 and 50 give 150. In a journal the check
                    // above already made debits equal credits.
                    decimal total = dr + (CashBank ? cr : 0);
                    jh.jv_date = dtpdate.Value.Date;
                    jh.jv_ref = CashBank ? refac : (int?)null;
                    jh.tot_dr = jh.tot_cr = total;
                    jh.narration = txtnarration.Text;
                    jh.USER_ID = Main.gs_USERID;
                    jh.TIMESTAMP = DateTime.Now;
                    // Each line's contra account is the cash or bank account, or in a journal the
                    // first line on the other side.
                    int sl = 1;
                    // In a journal with A debit 100, B credit 60 and C credit 40, A refers to B,
                    // while B and C refer to A.
                    foreach (Line l in lines)
                        db.fa_jd.Add(new fa_jd
                        {
                            COMPID = comp, jv_no = no, jv_type = jvType, jv_fy = fy, sl_no = sl++, acc_code = l.Code, dr = l.Dr, cr = l.Cr,
                            jv_ref_acc = CashBank ? refac : lines.First(o => (o.Dr > 0) != (l.Dr > 0)).Code, narration = txtnarration.Text
                        });
                    // The balancing line gets the serial number after the last entered line, and
                    // it refers to the first line's account.
                    if (CashBank)
                        db.fa_jd.Add(new fa_jd
                        {
                            COMPID = comp, jv_no = no, jv_type = jvType, jv_fy = fy, sl_no = sl, acc_code = refac,
                            dr = Receipt ? total : 0, cr = Receipt ? 0 : total, jv_ref_acc = lines[0].Code, narration = txtnarration.Text
                        });
                    db.SaveChanges();
                    tr.Commit();
                }
                // Clears the form and shows the next free number once the commit has succeeded.
                NewEntry();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in saving entry", Text);
            }
        }

        private void btnsearch_Click(object sender, EventArgs e)
        {
            using (IMSEntities db = new IMSEntities())
            {
                int comp = Main.gs_comp_code;
                string fy = Main.gs_Fiscal_Year;
                var list = db.fa_jh.Where(h => h.comp_code == comp && h.jv_type == jvType && h.jv_fy == fy).OrderBy(h => h.jv_no)
                    .Select(h => new { No = h.jv_no, Date = h.jv_date, Amount = h.tot_dr, Narration = h.narration }).ToList();
                new Search(list).ShowDialog();
                // With no row chosen the form is left as it was.
                if (Main.srow == null) return;
                int no = Main.srow.DataSource.No;
                fa_jh jh = db.fa_jh.Find(comp, no, jvType, fy);
                txtno.Text = no.ToString();
                // Marks the loaded voucher, so Save rewrites it and Delete is allowed.
                txtno.Tag = no;
                dtpdate.Value = jh.jv_date.Value.Date;
                txtnarration.Text = jh.narration;
                if (CashBank) cborefac.SelectedValue = jh.jv_ref;
                // The cash or bank line is the voucher's last.
                int last = CashBank ? jh.fa_jd.Max(d => d.sl_no) : 0;
                lines.Clear();
                foreach (fa_jd d in jh.fa_jd.Where(d => d.sl_no != last).OrderBy(d => d.sl_no))
                    lines.Add(new Line { Code = d.acc_code.Value, Name = d.fa_coa.ACC_NAME, Dr = d.dr ?? 0, Cr = d.cr ?? 0 });
                Fill();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Deleting needs a voucher loaded through Search.
            if (txtno.Tag == null)
            {
                MessageBox.Show("No entry selected");
                return;
            }
            if (MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            using (IMSEntities db = new IMSEntities())
            {
                // The header is found by the same key order Save uses: company, number, type,
                // fiscal year.
                db.fa_jh.Remove(db.fa_jh.Find(Main.gs_comp_code, (int)txtno.Tag, jvType, Main.gs_Fiscal_Year));
                db.SaveChanges();
            }
            NewEntry();
        }
    }
}
