/*
 * Builds a ledger report for one chart-of-accounts head over a date range and passes it to a
 * report viewer. On load, both date pickers are limited to the fiscal year held in Main, and the
 * account combo is filled from fa_coa according to the report type given to the constructor. Print
 * copies the selection into a LedgerReportModel. viewReport then collects three tables, company,
 * Data from getLedgerData, and otherDetails, and shows them with "FA/rptledg.rdl". getLedgerData
 * wraps the journal entries with opening, total, closing and grand-total rows and sorts them by
 * ID. The "..." button opens a Search dialog over the combo's list and selects the row it leaves
 * in Main.srow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using nortatra.Data;
using nortatra.Core.Class;
using nortatra.Core.ReportModels;

namespace nortatra.fa.Forms
{
    public partial class View_Ledger : C1.Win.C1Ribbon.C1RibbonForm
    {
        /// <summary>
        /// Context opened in Load and used only for the combo queries; the other methods each open
        /// and dispose their own.
        /// </summary>
        IMSEntities db;
        /// <summary>
        /// Chooses which accounts Load lists: 1 lists children of gs_cmbCash, 2 lists children of
        /// gs_cmbBank, 0 lists all other accounts of the company; any other value leaves the combo
        /// empty.
        /// </summary>
        int rptType = 0;
        public View_Ledger(int reportType)
        {
            rptType = reportType;
            InitializeComponent();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            LedgerReportModel p = new LedgerReportModel();

            // Nothing is selected when the account list is empty.
            if (cborefac.SelectedValue == null) { MessageBox.Show("No account selected"); return; }
            // Because ValueMember is "CODE", SelectedValue is the account code, which is then
            // unboxed to int.
            p.Head = (int)cborefac.SelectedValue;
            p.FromDate = dtpdatef.Value;
            p.ToDate = dtpdatet.Value;
            viewReport(p);
        }
        public void viewReport(LedgerReportModel p)
        {
            try
            {
                using (IMSEntities db = new IMSEntities())
                {
                    // Tables are added in the order company, Data, otherDetails, and each is given
                    // its name through TableName.
                    IList<DataTable> dt = new List<DataTable>();

                    var companies = from d in db.Companies select d;
                    DataTable dt1 = companies.ToList().ConvetToTable();
                    dt1.TableName = "company";
                    dt.Add(dt1);

                    dt.Add(getLedgerData(p));
                    var Headname = db.fa_coa.Where(d => d.ACC_CODE == p.Head).Select(d => d.ACC_NAME).FirstOrDefault();
                    // Yields one row per Company row; opbaldr and opbalcr are always 0 here
                    // because the opening balance is carried as a row inside Data instead, and
                    // head is null when no account matches.
                    var otherDetails = from d in db.Companies
                                       select new { head = Headname, opbaldr = 0, opbalcr = 0, ftime = p.FromDate, Totime = p.ToDate };
                    DataTable dt2 = otherDetails.ToList().ConvetToTable();
                    dt2.TableName = "otherDetails";
                    dt.Add(dt2);

                    nortatra.Core.Forms.viewReport vr = new nortatra.Core.Forms.viewReport();
                    vr.showReport(dt, "FA/rptledg.rdl", "Ledger ", null, false, false);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the tables, including inside getLedgerData, only
                // shows its message.
                MessageBox.Show(ex.Message);
            }
        }
        public DataTable getLedgerData(LedgerReportModel p)
        {
            using (IMSEntities db = new IMSEntities())
            {
                var entries = (from d in db.GetLedgerData(p.Head, p.FromDate, p.ToDate) select d);
                // ToList runs the database call first, so the lambda below runs in memory and may
                // use plain C# branching.
                var journal = entries.ToList().Select(
                    d =>
                    {

                        // The abbreviation stays empty for types 10, 11 and 12, which are the
                        // codes this method gives its own synthetic rows, and for any type not
                        // listed.
                        string nrt = "";

                        if (d.jv_type == 2)
                        {
                            nrt = "CR";
                        }
                        else if (d.jv_type == 3)
                        {
                            nrt = "CP";

                        }
                        else if (d.jv_type == 4)
                        {
                            nrt = "BR";

                        }
                        else if (d.jv_type == 5)
                        {
                            nrt = "BP";

                        }
                        else if (d.jv_type == 6)
                        {
                            nrt = "JE";

                        }
                        else if (d.jv_type == 7)
                        {
                            nrt = "INV";

                        }
                        else if (d.jv_type == 8)
                        {
                            nrt = "PUR";

                        }
                        else if (d.jv_type == 9)
                        {
                            nrt = "CE";

                        }
                        else if (d.jv_type == 10)
                        {
                            nrt = "";
                        }
                        else if (d.jv_type == 11)
                        {
                            nrt = "";
                        }
                        else if (d.jv_type == 12)
                        {
                            nrt = "";
                        }
                        // The property names of this anonymous type become the DataTable columns;
                        // the synthetic rows below write to them by name, and "jv_Date" reaches
                        // the jv_date column because DataTable falls back to a case-insensitive
                        // column lookup.
                        return new
                        {
                            d.acc_code,
                            d.ACC_NAME,
                            d.cr,
                            d.dr,
                            d.ID,
                            d.jv_date,
                            d.jv_no,
                            d.jv_type,
                            d.narration,
                            nrt
                        };

                    }
                    );

                // Movement balance of the account up to FromDate; its first row supplies the debit
                // and credit parts.
                var op = (from d in db.GetAcOpeningBalance(p.Head, p.FromDate)
                          select d);
                DataTable ledger = journal.ToList().ConvetToTable();
                double? opbaldr = 0; double? opbalcr = 0;

                opbaldr = op.FirstOrDefault().OpBal_dr;
                opbalcr = op.FirstOrDefault().OpBal_cr;

                double? netDr = 0;
                double? netCr = 0;

                // Adds the account's own opening figures from fa_coa to the movement balance, so
                // the opening row covers both.
                var opBal = (from d in db.fa_coa
                             where d.ACC_CODE == p.Head
                             select new { d.OpBal_credit, d.OpBal_Debit });
                if (opBal != null)
                {
                    opbalcr = opbalcr + (double)opBal.FirstOrDefault().OpBal_credit;

                    opbaldr = opbaldr + (double)opBal.FirstOrDefault().OpBal_Debit;
                }
                else
                {
                    opbalcr = 0; opbaldr = 0;
                }


                netDr = 0;
                // Nets the two sides onto one: debit 500 and credit 200 give netDr 300 and netCr
                // 0; equal sides give 0 on both.
                if (opbalcr < opbaldr)
                {
                    netDr = (opbaldr - opbalcr);
                    netCr = 0;
                }
                else
                {
                    netCr = (opbalcr - opbaldr);
                    netDr = 0;
                }
                // The opening row is dated the day before FromDate, and its ID of 0 sorts it ahead
                // of entries with positive IDs.
                DataRow dw = ledger.Rows.Add();
                dw["ACC_NAME"] = "Opening Balance b/d";
                dw["jv_Date"] = p.FromDate.AddDays(-1);
                dw["dr"] = netDr;
                dw["cr"] = netCr;
                dw["jv_type"] = 10;
                dw["ID"] = 0;

                ledger.AcceptChanges();

                // The sums include the opening row, so the totals carry the brought-forward
                // balance.
                double drTotal = Convert.ToDouble(ledger.Compute("Sum(dr)", ""));
                double crTotal = Convert.ToDouble(ledger.Compute("Sum(cr)", ""));

                DataRow dw1 = ledger.Rows.Add();
                dw1["ACC_NAME"] = "";
                dw1["jv_Date"] = p.ToDate.AddDays(1);
                dw1["dr"] = drTotal;
                dw1["cr"] = crTotal;
                dw1["jv_type"] = 11;
                // The ID equals the row count after the add, e.g. 5 entries plus the opening row
                // plus this one gives 7, which keeps it after the rows already present.
                dw1["ID"] = ledger.Rows.Count;

                

                // The closing balance goes on the smaller side so that both sides match: debit
                // 1000 and credit 1300 give a closing debit of 300, and both sides then total
                // 1300.
                if (crTotal > drTotal)
                {
                    dw1 = ledger.Rows.Add();
                    dw1["ACC_NAME"] = "Closing Balance c/f";
                    dw1["jv_Date"] = p.ToDate.AddDays(1);
                    dw1["dr"] = crTotal - drTotal;
                    dw1["cr"] = 0;
                    dw1["jv_type"] = 11;
                    dw1["ID"] = ledger.Rows.Count;
                }
                else
                {
                    // A tie falls here and adds a closing row of 0 on both sides.
                    dw1 = ledger.Rows.Add();
                    dw1["ACC_NAME"] = "Closing Balance c/f";
                    dw1["jv_Date"] = p.ToDate.AddDays(1);
                    dw1["cr"] = drTotal - crTotal;
                    dw1["dr"] = 0;
                    dw1["jv_type"] = 11;
                    dw1["ID"] = ledger.Rows.Count;

                }

                ledger.AcceptChanges();
                dw1 = ledger.Rows.Add();

                dw1["ACC_NAME"] = "";
                dw1["jv_Date"] = p.ToDate.AddDays(1);
                // The grand total shows the larger total on both sides, which is what each side
                // reaches once the closing balance is added.
                dw1["dr"] = Math.Max(crTotal,drTotal);
                dw1["cr"] = Math.Max(crTotal, drTotal);
                dw1["jv_type"] = 12;
                dw1["ID"] = ledger.Rows.Count;
                ledger.AcceptChanges();
                // Sorting by ID, then ToTable, copies the rows in sorted order, so the synthetic
                // rows end up at the top and the bottom.
                DataView Dv = ledger.DefaultView;
                Dv.Sort = "ID asc";

                DataTable LedgerTable = Dv.ToTable();
                LedgerTable.TableName = "Data";
                return LedgerTable;

            }


        }

        private void View_Ledger_Load(object sender, EventArgs e)
        {
            // The limits are set before Value so that the fiscal-year start and end fall inside
            // the allowed range when they are assigned.
            dtpdatef.MinDate = Main.gs_Fiscal_Year_start;
            dtpdatef.MaxDate = Main.gs_Fiscal_Year_end;

            dtpdatet.MinDate = Main.gs_Fiscal_Year_start;
            dtpdatet.MaxDate = Main.gs_Fiscal_Year_end;

            dtpdatef.Value = Main.gs_Fiscal_Year_start;
            dtpdatet.Value = Main.gs_Fiscal_Year_end;


            db = new IMSEntities();

            // Each branch lists only accounts of the current company, gs_comp_code, sorted by
            // name, and binds them with CODE as the value.
            if (rptType == 1)
            {
                var Brws = from d in db.fa_coa
                           where d.COMPID == Main.gs_comp_code && d.Parent_code == Main.gs_cmbCash
                           select new { Name = d.ACC_NAME, CODE = d.ACC_CODE };

                cborefac.DataSource = Brws.OrderBy(c => c.Name).ToList();
                cborefac.ValueMember = "CODE";
                cborefac.DisplayMember = "Name";

            }
            else if (rptType == 2)
            {
                var Brws = from d in db.fa_coa
                           where d.COMPID == Main.gs_comp_code && d.Parent_code == Main.gs_cmbBank
                           select new { Name = d.ACC_NAME, CODE = d.ACC_CODE };

                cborefac.DataSource = Brws.OrderBy(c => c.Name).ToList();
                cborefac.ValueMember = "CODE";
                cborefac.DisplayMember = "Name";

            }
            else if (rptType == 0)
            {
                var Brws = from d in db.fa_coa
                           where d.COMPID == Main.gs_comp_code && d.Parent_code != Main.gs_cmbCash && d.Parent_code != Main.gs_cmbBank
                           select new { Name = d.ACC_NAME, CODE = d.ACC_CODE };

                cborefac.DataSource = Brws.OrderBy(c => c.Name).ToList();
                cborefac.ValueMember = "CODE";
                cborefac.DisplayMember = "Name";

            }
            cborefac.Focus();
        }

        private void C1StatusBar1_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (IMSEntities db = new IMSEntities())
            {

                // The list holds anonymous objects, so it is passed on as dynamic, and Search
                // receives the same items the combo shows.
                dynamic x = cborefac.DataSource;
                Search frm = new Search(x, 3, new int?[] { 1 });
                frm.ShowDialog();

                // After the dialog closes, Main.srow holds the chosen row, and CODE is read from
                // it through dynamic binding.
                if (Main.srow != null)
                {
                    // The code is checked against fa_coa before it is selected; if no account has
                    // that code, the selection stays as it was.
                    int code = Convert.ToInt32(Main.srow.DataSource.CODE); var qry = from d in db.fa_coa where d.ACC_CODE == code select d;
                    if (qry.Any())
                    {
                        cborefac.SelectedValue = qry.FirstOrDefault().ACC_CODE;
                    }

                }

            }
        }
    }
}
