/*
 * Lets the user pick a date range inside the fiscal year and, on Print, builds one of several
 * accounting reports (day book, trial balance, P&L, balance sheet, GST sales or purchase) and
 * shows it in a report viewer. The key passed to the constructor decides both the window title set
 * on Load and the report built on Print. Each view method opens its own IMSEntities context and
 * fills three tables: the report rows, the Companies rows, and an "otherDetails" table with the
 * date range. It passes them with an .rdl layout to viewReport.showReport. An exception in any
 * view method is caught and discarded, so a failure opens no report and shows no message.
 */
using nortatra.Core.Class;
using nortatra.Core.ReportModels;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace nortatra.fa.Forms
{
    public partial class daybook : C1.Win.C1Ribbon.C1RibbonForm
    {
        /// <summary>
        /// Report key compared against "db", "tb", "pl", "bs", "gstr-1" and "gstr-2" in
        /// btnPrint_Click; any other value, including the empty default, makes Print do nothing.
        /// </summary>
        private string reportType = "";

        /// <summary>
        /// The key is only stored here; it is read later by the Load and Click handlers.
        /// </summary>
        public daybook(string rptType)
        {
            this.InitializeComponent();
            this.reportType = rptType;
        }

        /// <summary>
        /// Maps a journal voucher type code to a short prefix, e.g. 2 gives "CR" and 7 gives "INV";
        /// codes 10 to 12 give an empty string and every other code, such as 0, 1 or 13, gives "-".
        /// </summary>
        private string getInvType(int jv_type)
        {
            if (jv_type == 2)
            {
                return "CR";
            }
            else if (jv_type == 3)
            {
                return "CP";
            }
            else if (jv_type == 4)
            {
                return "BR";
            }
            else if (jv_type == 5)
            {
                return "BP";
            }
            else if (jv_type == 6)
            {
                return "JE";
            }
            else if (jv_type == 7)
            {
                return "INV";
            }
            else if (jv_type == 8)
            {
                return "PUR";
            }
            else if (jv_type == 9)
            {
                return "CE";
            }
            else if (jv_type == 10)
            {
                return "";
            }
            else if (jv_type == 11)
            {
                return "";
            }
            else if (jv_type == 12)
            {
                return "";
            }
            else return "-";
        }

        /// <summary>
        /// Dispatches on the stored key with a model built from the two pickers.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The picker values keep whatever time of day they hold; only the GST query trims them
            // to the date.
            LedgerReportModel report = new LedgerReportModel
            {
                FromDate = this.dtpdatef.Value,
                ToDate = this.dtpdatet.Value
            };

            if (this.reportType == "db")
            {
                this.viewDbReport(report);
            }
            else if (this.reportType == "tb")
            {
                this.viewTbReport(report);
            }
            else if (this.reportType == "pl")
            {
                this.viewPlReport(report);
            }
            else if (this.reportType == "bs")
            {
                this.viewBSReport(report);
            }
            else if (this.reportType == "gstr-1")
            {
                // The number passed here is matched against InvTypes.QtyBehavior in the GST query,
                // so -1 selects invoice types whose QtyBehavior is -1.
                this.viewGSTReport(report, -1);
            }
            else if (this.reportType == "gstr-2")
            {
                // 1 selects invoice types whose QtyBehavior is 1, and also decides that the gross
                // amount goes into the cr column rather than dr.
                this.viewGSTReport(report, 1);
            }
        }

        /// <summary>
        /// Defaults the range to the whole fiscal year and limits both pickers to it. Nothing here
        /// requires the from date to fall on or before the to date.
        /// </summary>
        private void daybook_Load(object sender, EventArgs e)
        {
            this.dtpdatef.Value = Main.gs_Fiscal_Year_start;
            this.dtpdatet.Value = Main.gs_Fiscal_Year_end;
            this.dtpdatef.MinDate = Main.gs_Fiscal_Year_start;
            this.dtpdatef.MaxDate = Main.gs_Fiscal_Year_end;
            this.dtpdatet.MinDate = Main.gs_Fiscal_Year_start;
            this.dtpdatet.MaxDate = Main.gs_Fiscal_Year_end;

            // "bs" has no branch here, so the balance sheet form, like any unknown key, keeps the
            // designer title "Day book".
            if (this.reportType == "db")
            {
                this.Text = "Day Book";
            }
            else if (this.reportType == "tb")
            {
                this.Text = "Trial Balance ";
            }
            else if (this.reportType == "pl")
            {
                this.Text = "P&L";
            }
            else if (this.reportType == "gstr-1")
            {
                // When the tax type is not GST, only the title changes; Print still builds the
                // same GST report.
                if (Main.Props.TaxType != "GST")
                    this.Text = "B2C Report";
                else
                    this.Text = "GSTR-1";
            }
            else if (this.reportType == "gstr-2")
            {
                if (Main.Props.TaxType != "GST")
                    this.Text = "B2B Report";
                else
                    this.Text = "GSTR-2";
            }
        }

        /// <summary>
        /// Fetches day book rows for the range together with the cash and bank selections. It joins
        /// each row to the chart of accounts by account code and keeps a row when its account's
        /// parent is not the cash group or is the bank group. For example, an account whose parent
        /// equals gs_cmbCash, and not gs_cmbBank, is dropped.
        /// </summary>
        public void viewDbReport(ReportDaysModel p)
        {
            try
            {
                using (IMSEntities iMSEntities = new IMSEntities())
                {
                    IList<System.Data.DataTable> list = new List<System.Data.DataTable>();
                    var datas = from d in iMSEntities.GetDaybookData(p.FromDate, p.ToDate, Main.gs_cmbCash, Main.gs_cmbBank)
                                join coa in iMSEntities.fa_coa on d.acc_code equals coa.ACC_CODE
                                where coa.Parent_code != Main.gs_cmbCash || coa.Parent_code == Main.gs_cmbBank
                                select d;

                    // ToList runs the query first, so the voucher type mapping runs in memory. It
                    // matches getInvType for codes 2 to 9, but any other code gets an empty string
                    // rather than "-".
                    var rows = datas.ToList().Select(d =>
                    {
                        string invType = "";
                        if (d.jv_type == 2)
                        {
                            invType = "CR";
                        }
                        else if (d.jv_type == 3)
                        {
                            invType = "CP";
                        }
                        else if (d.jv_type == 4)
                        {
                            invType = "BR";
                        }
                        else if (d.jv_type == 5)
                        {
                            invType = "BP";
                        }
                        else if (d.jv_type == 6)
                        {
                            invType = "JE";
                        }
                        else if (d.jv_type == 7)
                        {
                            invType = "INV";
                        }
                        else if (d.jv_type == 8)
                        {
                            invType = "PUR";
                        }
                        else if (d.jv_type == 9)
                        {
                            invType = "CE";
                        }
                        return new { d.acc_code, d.ACC_NAME, d.cr, d.dr, d.jv_date, d.jv_no, d.jv_type, d.narration, InvType = invType };
                    });

                    // ConvetToTable turns the anonymous rows into a DataTable. The table name is
                    // handed to showReport along with the table, so renaming it changes what the
                    // layout receives.
                    System.Data.DataTable dataTable = Support.ConvetToTable(rows.ToList());
                    dataTable.TableName = "DayBook";
                    list.Add(dataTable);

                    var datac = from d in iMSEntities.Companies
                                select d;
                    System.Data.DataTable dataTableC = Support.ConvetToTable(datac.ToList());
                    dataTableC.TableName = "company";
                    list.Add(dataTableC);

                    // Each Companies row is projected to the same date pair, so this table has one
                    // row per company and is empty when there are no companies.
                    var lst = iMSEntities.Companies.Select(c => new { ftime = p.FromDate, Totime = p.ToDate }).ToList();
                    System.Data.DataTable table = Support.ConvetToTable(lst);
                    table.TableName = "otherDetails";
                    list.Add(table);

                    // showReport is called inside the using block, after all three tables are
                    // filled and while the context is still open.
                    nortatra.Core.Forms.viewReport viewReport = new nortatra.Core.Forms.viewReport();
                    viewReport.showReport(list, "FA/rptDb.rdl", "Day Book", null, false);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Balance sheet: the function's rows are re-signed by group and a Net Profit row is
        /// appended.
        /// </summary>
        public void viewBSReport(ReportDaysModel p)
        {
            try
            {
                using (IMSEntities iMSEntities = new IMSEntities())
                {
                    IList<System.Data.DataTable> list = new List<System.Data.DataTable>();
                    var datas = from d in iMSEntities.GetBSData(p.FromDate, p.ToDate)
                                select d;


                    // Net profit is taken from the row with ID 7 of the P&L function, as expenses
                    // minus income, from the start of the fiscal year (the balances above run from
                    // there, whatever the from date). If there is no such row, .Amt throws, the
                    // catch below swallows it, and no balance sheet opens.
                    double? amt = (from d in iMSEntities.fnCalcPandL1(Main.gs_Fiscal_Year_start, p.ToDate)
                                  where d.ID == 7
                                  select new { Amt = d.exAmount - d.inAmount }).FirstOrDefault().Amt;

                    // Iterating datas runs the function; every row's Amount is overwritten before
                    // it is copied into this list.
                    IList<GetBSData_Result> lp = new List<GetBSData_Result>();
                    foreach (var d in datas)
                    {
                        // Group 1003 is read as debit minus credit and every other group as credit
                        // minus debit. For example, TotDr 500 and TotCr 200 give 300 under 1003
                        // and -300 otherwise.
                        if (d.FirstGroupCode == 1003)
                        {
                            d.Amount = d.TotDr - d.TotCr;
                        }
                        else
                        {
                            d.Amount = d.TotCr - d.TotDr;
                        }
                        lp.Add(d);
                    }
                    // The Net Profit row takes the next ID, e.g. 41 after 40 rows, and group code
                    // 1004 at all three levels. Because the subtraction is on nullable doubles, a
                    // null exAmount or inAmount leaves Amount null.
                    lp.Add(new GetBSData_Result() { ID = lp.Count() + 1, acchead = "Net Profit", Amount = amt, FirstGroupCode = 1004, SecondGroupCode = 1004, ThirdGroupCode = 1004, FirstGroup = "Net Profit", SecondGroup = "Net Profit", ThirdGroup = "Net Profit" });

                    System.Data.DataTable dataTable = Support.ConvetToTable(lp.ToList());
                    dataTable.TableName = "Data";
                    list.Add(dataTable);

                    var datac = from d in iMSEntities.Companies
                                select d;
                    System.Data.DataTable dataTableC = Support.ConvetToTable(datac.ToList());
                    dataTableC.TableName = "company";
                    list.Add(dataTableC);

                    // Same one-row-per-company header table as the other reports, here with the
                    // balance sheet heading.
                    var lst = iMSEntities.Companies.Select(c => new { head = "Balance Sheet as at " , ftime = p.FromDate, Totime = p.ToDate}).ToList();
                    System.Data.DataTable table = Support.ConvetToTable(lst);
                    table.TableName = "otherDetails";
                    list.Add(table);

                    nortatra.Core.Forms.viewReport viewReport = new nortatra.Core.Forms.viewReport();
                    viewReport.showReport(list, "FA/rptbs.rdl", "Balance Sheet", null, false);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// P&amp;L rows come straight from the function for the chosen range, from date included,
        /// and go to the layout unchanged.
        /// </summary>
        public void viewPlReport(ReportDaysModel p)
        {
            try
            {
                using (IMSEntities iMSEntities = new IMSEntities())
                {
                    IList<System.Data.DataTable> list = new List<System.Data.DataTable>();
                    var datas = from d in iMSEntities.fnCalcPandL1(p.FromDate, p.ToDate)
                                select d;

                    System.Data.DataTable dataTable = Support.ConvetToTable(datas.ToList());
                    dataTable.TableName = "Data";
                    list.Add(dataTable);

                    var datac = from d in iMSEntities.Companies
                                select d;
                    System.Data.DataTable dataTableC = Support.ConvetToTable(datac.ToList());
                    dataTableC.TableName = "company";
                    list.Add(dataTableC);

                    var lst = iMSEntities.Companies.Select(c => new { head = "P & L Report", ftime = p.FromDate, Totime = p.ToDate}).ToList();
                    System.Data.DataTable table = Support.ConvetToTable(lst);
                    table.TableName = "otherDetails";
                    list.Add(table);

                    nortatra.Core.Forms.viewReport viewReport = new nortatra.Core.Forms.viewReport();
                    viewReport.showReport(list, "FA/rptpl.rdl", "P&L", null, false);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Trial balance rows are filtered so that an account appears only if at least one of its
        /// opening, previous or current debit or credit columns is above zero.
        /// </summary>
        public void viewTbReport(ReportDaysModel p)
        {
            try
            {
                using (IMSEntities iMSEntities = new IMSEntities())
                {
                    IList<System.Data.DataTable> list = new List<System.Data.DataTable>();
                    IEnumerable<GetTBData_Result> datas = from d in iMSEntities.GetTBData(p.FromDate, p.ToDate)
                                select d;
                    // The filter runs in memory on the fetched rows. A null column compares as
                    // false, so a row with only nulls, zeros or negatives is dropped, while Opcr 0
                    // with Curdr 150 is kept.
                    datas = datas.AsEnumerable().Where(d => d.Opcr > 0 || d.Opdr > 0 || d.Prvcr > 0 || d.Prvdr > 0 || d.Curcr > 0 || d.Curdr > 0);
                    System.Data.DataTable dataTable = Support.ConvetToTable(datas.ToList());
                    dataTable.TableName = "Data";
                    list.Add(dataTable);

                    var datac = from d in iMSEntities.Companies
                                select d;
                    System.Data.DataTable dataTableC = Support.ConvetToTable(datac.ToList());
                    dataTableC.TableName = "company";
                    list.Add(dataTableC);
                     
                    // Header row for the trial balance layout, one per company as in the other
                    // reports.
                    var lst = iMSEntities.Companies.Select(c => new { head = "Trail Balance", ftime = p.FromDate, Totime = p.ToDate}).ToList();
                    System.Data.DataTable table = Support.ConvetToTable(lst);
                    table.TableName = "otherDetails";
                    list.Add(table);

                    nortatra.Core.Forms.viewReport viewReport = new nortatra.Core.Forms.viewReport();
                    viewReport.showReport(list, "FA/rpttb.rdl", "TB", null, false);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// GST report built from a raw SQL query over invoice lines rather than a stored function.
        /// </summary>
        public void viewGSTReport(ReportDaysModel p,int gstrType)
        {
            try
            {
                using (IMSEntities iMSEntities = new IMSEntities())
                {
                    IList<System.Data.DataTable> list = new List<System.Data.DataTable>();
                    // Lines are joined to their invoice master on company, ID, invoice type and
                    // fiscal year. The client join is a left join, so invoices without a client
                    // keep an empty GSTNO and party name. The product join is inner, so a line
                    // whose item has no product row is left out. Dates are compared as dates only,
                    // so the whole to date is included.
                    string qry = @"SELECT m.InvDate AS jv_date,isnull( ClientDetails.GSTNO,'') GSTNO, isnull(ClientDetails.PARTY_NAME,'') AS Party, d.TaxAmt, d.GrossAmt, m.NetAmount InvAmount, cast( m.ID as varchar(10)) ref_no, TaxMasters.TaxValue, TaxMasters.CGST, TaxMasters.IGST, TaxMasters.SGST , InvTypes.InvTag ,  InvTypes.QtyBehavior ,p.HSNCODE FROM InvoiceDetails d INNER JOIN   InvoiceMasters m ON d.COMPID = m.COMPID AND d.ID = m.ID AND d.InvTypeID = m.InvTypeID AND d.FISCAL = m.FISCAL INNER JOIN   TaxMasters ON d.COMPID = TaxMasters.COMPID AND d.TaxID = TaxMasters.ID INNER JOIN   InvTypes ON m.InvTypeID = InvTypes.ID left JOIN   ClientDetails ON m.ClientID = ClientDetails.ID  inner join ProductMasters  as p on d.ItemID = p.ID  "
                        + @"WHERE (cast(m.InvDate as date) >= @fromDate and cast(m.InvDate as date) <= @toDate)  and InvTypes.QtyBehavior = @qtyBehavior";

                    // Columns map to GSTData properties by name, and the Select runs in memory.
                    // Each tax part is gross times its rate over 100 when TaxValue is above zero;
                    // for example, gross 1000 with CGST 9 gives 90. An empty GSTNO shows as "-",
                    // and ref_no is the invoice tag followed by the ID. For sales (-1) the gross
                    // goes into dr and cr is 0; for purchases (1) it goes into cr and dr is 0.
                    var datas = iMSEntities.Database.SqlQuery<GSTData>(qry,
                                    new SqlParameter("@fromDate", p.FromDate.Date),
                                    new SqlParameter("@toDate", p.ToDate.Date),
                                    new SqlParameter("@qtyBehavior", gstrType))
                                .Select(d => new GSTData
                                {
                                    jv_date = d.jv_date,
                                    GSTNO = string.IsNullOrEmpty(d.GSTNO) ? "-" :d.GSTNO,
                                    Party = d.Party,
                                    CGST = d.TaxValue > 0 ? (double)(d.GrossAmt * d.CGST)/100 : 0,
                                    SGST = d.TaxValue > 0 ? (double)(d.GrossAmt * d.SGST)/100 : 0,
                                    IGST = d.TaxValue > 0 ? (double)(d.GrossAmt * d.IGST)/100 : 0,
                                    ref_no = d.InvTag + d.ref_no,
                                    Taxable = d.GrossAmt,
                                    InvAmount = d.InvAmount,
                                    dr = gstrType == 1 ? 0 : d.GrossAmt,
                                    cr = gstrType == -1 ? 0 : d.GrossAmt,
                                    InvTag = d.InvTag,
                                    QtyBehavior = d.QtyBehavior,
                                    TaxValue = d.TaxValue,
                                    HSNCODE = d.HSNCODE
                                    

                                });

                    
                    // The SQL runs here, when ToList enumerates the query, so a database error
                    // surfaces at this point and is swallowed by the catch.
                    System.Data.DataTable dataTable = Support.ConvetToTable(datas.ToList());
                    dataTable.TableName = "Data";
                    list.Add(dataTable);

                    var datac = from d in iMSEntities.Companies
                                select d;
                    System.Data.DataTable dataTableC = Support.ConvetToTable(datac.ToList());
                    dataTableC.TableName = "company";
                    list.Add(dataTableC);

                    // The heading names the return: sales (-1) print as "GSTR-1 Report" and
                    // purchases as "GSTR-2 Report".
                    var lst = iMSEntities.Companies.Select(c => new { head = "GSTR-" + (gstrType == -1 ? 1 : 2) + " Report", ftime = p.FromDate, Totime = p.ToDate}).ToList();
                    System.Data.DataTable table = Support.ConvetToTable(lst);
                    table.TableName = "otherDetails";
                    list.Add(table);

                    nortatra.Core.Forms.viewReport viewReport = new nortatra.Core.Forms.viewReport();
                    // Unlike the other reports, this passes a layout path without the FA folder
                    // and true as the last argument.
                    viewReport.showReport(list, "rptGST.rdl", "GSTR-" + (gstrType == -1 ? 1 : 2), null, true);
                }
            }
            catch (Exception ex)
            {

            }
        }

    }
}
