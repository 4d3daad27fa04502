/*
 * Lists the invoices of the current company and fiscal year in a grid with billed amount, amount
 * paid so far and remaining balance, and records new payments against credit invoices. The
 * constructor's value picks the side: -1 shows invoices whose type QtyBehavior is not 1 and works
 * with receipt journal types, while any other value shows invoices whose type QtyBehavior is 1 and
 * works with payment journal types. ViewData builds the grid. Clicking a credit row enables the
 * payment box and preloads its balance. btnSave_Click then checks the amount, resolves a counter
 * account and calls AccountPayments, which writes one journal header with two lines, and the grid
 * is reloaded. A ShowAll flag kept in settings.ini decides whether only today's invoices are
 * listed, and double-clicking a credit row lists the journal entries already posted against it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using nortatra.Core;
using nortatra.Core.Class;
using nortatra.Data;
using C1.Win.C1FlexGrid;
using System.Data.Entity;
using System.Data.SqlClient;
using Support = nortatra.Core.Class.Support;
namespace nortatra.ims.Forms
{
   public partial class TransactionReport : nortatra.ims.Forms.Template
   {
       /// <summary>
       /// Copy of the constructor's Typ. ViewData, AccountPayments, btnSave_Click and
       /// grd_DoubleClick branch on whether it is -1, meaning the receipt side, or 1, meaning the
       /// payment side.
       /// </summary>
       private int? QtyBehavior;
        /// <summary>
        /// Row shape bound to the grid. Each public property becomes a column named after it, which
        /// is why ViewData hides "QtyBehavior", "d" and "roundoff" by name and the click handlers
        /// read "Mode", "Balance", "d" and "InvNo" back by name.
        /// </summary>
        private class outPut
        {
            public DateTime? Date { get; set; }
            public int InvNo { get; set; }
            public PayMode Mode { get; set; }
            public string Transaction { get; set; }
            public string Party { get; set; }
            public double? Amount { get; set; }
            /// <summary>
            /// Amount paid against the invoice so far, as computed by the query in ViewData.
            /// </summary>
            public double Transactions { get; set; }
            public int? QtyBehavior { get; set; }
            /// <summary>
            /// The whole invoice entity, kept on the row so btnSave_Click and grd_DoubleClick can
            /// get it back without another lookup.
            /// </summary>
            public InvoiceMaster d { get; set; }
            /// <summary>
            /// Left at 0 by the first query and filled in by the second projection as Amount plus
            /// round-off minus Transactions.
            /// </summary>
            public double Balance { get; set; }

            public string Ref { get; set; }
            /// <summary>
            /// Invoice RoundOff with null taken as 0, so the later sums never see null.
            /// </summary>
            public double roundoff { get; set; }
        }
        /// <summary>
        /// "0" restricts the list to invoices dated today, and any other value lists all invoices.
        /// It is read in the constructor and written by the Show All toggle.
        /// </summary>
        string ShowAll = "0";

        public TransactionReport(int Typ)
        {
            InitializeComponent();
            this.QtyBehavior = Typ;
            
          
            // Selecting index 0 ("Cash") raises cboPType_SelectedIndexChanged, which was wired in
            // InitializeComponent, so the account combo is filled with the cash accounts before
            // the form is shown.
            cboPType.SelectedIndex = 0;
            // Sizes the form to 90% of the working area's width and 70% of its height; for
            // example, a 1920x1040 working area gives 1728x728.
            this.Size = new Size((int)((Screen.PrimaryScreen.WorkingArea.Width) * 0.9),
                                     (int)((Screen.PrimaryScreen.WorkingArea.Height) * 0.7));
            // The file path is built from the process's current directory, so which settings.ini
            // is read depends on where the program was started from. Any value other than "0"
            // shows the toggle pressed.
            ShowAll=  nortatra.Core.IniFileManager.IniReadValue(System.Environment.CurrentDirectory + "\\settings.ini", "Settings", "ShowAll");
            if (ShowAll != "0")
                ribbonToggleButton1.Pressed = true;
            else
                ribbonToggleButton1.Pressed = false;
        }

        /// <summary>
        /// ViewData runs here once; after that, the grid is reloaded only by the Refresh button and
        /// after each save attempt.
        /// </summary>
        private void TransactionReport_Load(object sender, EventArgs e)
        {
            ViewData();
        }


        /// <summary>
        /// Rebuilds the grid from the database on each call. The query below is only composed step
        /// by step and is not run until ToList hands the result to the grid.
        /// </summary>
        private void ViewData()
        {
            int companyID = Main.gs_comp_code;
            string FiscalYear = Main.gs_Fiscal_Year;
            // Colours for the grid's total and subtotal row styles, with subtotal rows placed
            // below their data.
            CellStyle style = grd.Styles[CellStyleEnum.GrandTotal];
            style.BackColor = Color.Black; style.ForeColor = Color.White; style.Font = new Font(grd.Font, FontStyle.Bold);
            style = grd.Styles[CellStyleEnum.Subtotal0];
            style.BackColor = Color.DarkBlue; style.ForeColor = Color.White;
            style = grd.Styles[CellStyleEnum.Subtotal1];
            style.BackColor = Color.DarkRed; style.ForeColor = Color.White;
            grd.SubtotalPosition = SubtotalPositionEnum.BelowData;
            grd.AllowEditing = false;

            using (IMSEntities db = new IMSEntities())
            {

                try
                {
                    List<int> jvTypes = new List<int>();
                    int Typ=0;
                    // -1 counts receipts (customer and bank), and any other value counts payments
                    // (expense and bank). Only journal entries of these two types add to
                    // Transactions.
                    if (QtyBehavior == -1)
                    {Typ = 7;
                        jvTypes = new List<int> { (int)Support.JV_Types.Customer_Receipt, (int)Support.JV_Types.Bank_Receipt };
                    }
                    else
                        {
                            Typ = 8;
                          
                          jvTypes = new List<int> { (int)Support.JV_Types.Expense_payment, (int)Support.JV_Types.Bank_Payments };
                        }

                   // Paid so far: pay modes 0 and 3 count NetAmount plus round-off as paid. Other modes
                   // sum tot_dr of journal headers tied to this invoice by ref_no and jv_refgroup,
                   // for the same year, company and journal types. The cast to double? lets Sum
                   // over no rows give null, which ?? turns into 0 instead of a query error.
                   var output =(from d in db.InvoiceMasters
                                where d.FISCAL == FiscalYear && d.COMPID == companyID
                                join e in db.Employees
                                on new { d.COMPID, ID = d.EmpRef } equals new { e.COMPID, ID = (int?)e.ID }
                                select new outPut
                                {
                                    // The Employees join is an inner join, so an invoice whose
                                    // EmpRef is null or matches no employee of the same company is
                                    // left out; Ref shows that employee's Name.
                                    Date = d.InvDate,
                                    InvNo = d.ID,
                                    Mode = (PayMode)d.PayMode,
                                    Transaction = d.InvType.InvTypeName,
                                    Party = d.ClientDetail.PARTY_NAME + "(" + d.VchNo + ")",
                                     Ref = e.Name,
                                    Amount = d.NetAmount,
                                    Transactions = (d.PayMode == (int)PayMode.Cash || d.PayMode == (int)PayMode.UPI)
                                        ? (double)d.NetAmount + (d.RoundOff ?? 0) :
                                    ((double?)(from d1 in db.fa_jh
                                     where
                                         d1.jv_fy == FiscalYear && d1.ref_no == d.ID && d1.jv_refgroup == d.InvTypeID && d1.comp_code == Main.gs_comp_code &&
                                         jvTypes.Contains(d1.jv_type)
                                     select d1.tot_dr).Sum() ?? 0),
                                    Balance = 0,
                                    d = d,
                                    QtyBehavior = d.InvType.QtyBehavior,
                                    roundoff = d.RoundOff ?? 0
                });
                    // The filters below only add Where and Select clauses to this query, so the
                    // date test and the side test are still translated into SQL.
                    var data = output;
                    // Keeps invoices whose day, month and year equal those of DateTime.Now on this
                    // machine, which means only invoices dated today.
                    if (ShowAll == "0")
                        data = output.Where(c =>c.Date.Value.Day ==DateTime.Now.Day &&c.Date.Value.Month ==DateTime.Now.Month &&c.Date.Value.Year ==DateTime.Now.Year);

                    else
                        data = output;
                    // Both branches add round-off into Amount and derive Balance. For example,
                    // NetAmount 1000, RoundOff 0.4 and 600 paid give Amount 1000.4 and Balance
                    // 400.4. A cash or UPI invoice has Transactions equal to NetAmount plus
                    // RoundOff, so its Balance is 0. Each row's QtyBehavior is overwritten with
                    // the form's own value.
                    if (QtyBehavior == -1)
                        data = data.Where(c => c.QtyBehavior != 1)
                      .Select(d => new outPut
                        {
                            Date = d.Date,
                            InvNo = d.InvNo,
                            Mode = d.Mode,
                            Transaction = d.Transaction,
                            Party = d.Party,
                            Ref = d.Ref,
                            Amount = d.Amount + d.roundoff,
                            Transactions = d.Transactions,
                            Balance = (double)((d.Amount + d.roundoff) - (d.Transactions)),
                            d = d.d,
                            QtyBehavior = QtyBehavior,
                            roundoff = d.roundoff
                        });
                    else
                        data = data.Where(c => c.QtyBehavior == 1)
                      .Select(d => new outPut
                        {
                            Date =d.Date,
                            InvNo =d.InvNo,
                            Mode =d.Mode,
                            Transaction=d.Transaction,
                            Party =d.Party,
                            Ref= d.Ref,
                            Amount =d.Amount+d.roundoff ,
                            Transactions= d.Transactions ,
                            Balance= (double)((d.Amount + d.roundoff) - (d.Transactions)),
                            d=d.d,
                            QtyBehavior = QtyBehavior,
                            roundoff=d.roundoff
                        });
                    // ToList runs the query; the rows are listed newest invoice date first.
                    grd.DataSource =  data.OrderByDescending(c => c.Date).ToList();
                    // For a service business the employee column is hidden.
                    if (Main.Props.DefaultBusinessType ==BusinessType.Service)
                    {
                        grd.Cols["Ref"].Visible = false;
                    }
                    // These columns only carry data for the event handlers. They are hidden rather
                    // than removed so that lookups like R["d"] keep working.
                    grd.Cols["QtyBehavior"].Visible = false;
                    grd.Cols["d"].Visible = false;
                    grd.Cols["roundoff"].Visible = false;
                    grd.AutoResize = true;
                    grd.AutoSizeCols();
                    // Currency format "c" follows the current culture's currency symbol and
                    // decimals.
                    grd.Cols["Amount"].Format = "c";
                    grd.Cols["Transactions"].Format = "c";
                    grd.Cols["Balance"].Format = "c";
                    //    // Calculate available width
                    int gridwidth = grd.Width;
                    // Spreads 60% of the grid width over visible non-fixed columns in eighths. For
                    // example, a width of 1089 gives 653.4, so each column is set to 81 px; column
                    // 0 is the fixed header column and is skipped.
                    double req_width = gridwidth - ((gridwidth) * 0.4);

                    //    // Set Cols Width
                    foreach (Column col in grd.Cols)
                    {
                        if (col.IsVisible)
                        {

                            if (col.Index > 0)
                            {
                                col.Width = (int)(req_width / 8);
                                col.AllowFiltering = AllowFiltering.ByValue;
                            }
                        }
                    }
                    grd.AutoSizeCols(2);
                    // Party is given 30% of the grid width after autosizing; for example, 1089
                    // gives 326 px.
                    grd.Cols["Party"].Width = (int)((gridwidth * 0.30));


                }
                finally
                {
                    if (db != null)
                        db.Dispose();
                }
            }

        
        }



        

        private void TransactionReport_FormClosing(object sender, FormClosingEventArgs e)
        {
          
        }



        /// <summary>
        /// Writes one payment journal entry for invoice tm and returns 1 when it is saved. It
        /// returns 0 when the invoice is not found again or the save fails. The amount comes from
        /// txtcashrsvd, the cash or bank account from cborefac, and the date from dtpDate.
        /// </summary>
        int AccountPayments( InvoiceMaster tm, int? ClientAccout,int? QtyBehavior)
        {
            int companyID = Main.gs_comp_code;
            string FiscalYear = Main.gs_Fiscal_Year;
            using (IMSEntities db = new IMSEntities())
            {

                // Reloads the invoice through this context by ID, type and fiscal year from the
                // row, and by the current company, so the navigation property InvType can be read.
                var bill = db.InvoiceMasters.Where(d => d.ID == tm.ID && d.InvTypeID == tm.InvTypeID && d.FISCAL == tm.FISCAL && d.COMPID == companyID);

                if (bill.Any())
                {
                    tm = bill.FirstOrDefault();
                    string InvTypeName = tm.InvType.InvTypeName;
                    // For credit invoices, the client's own account code replaces the account
                    // passed in, provided the client exists for this company.
                    if (tm.PayMode == (int)PayMode.Credit)
                    {
                        var Clientexists = db.ClientDetails.Where(d => d.COMPID == companyID && d.ID == tm.ClientID);

                        if (Clientexists.Any())
                        {
                            ClientAccout = Clientexists.FirstOrDefault().Acc_Code.Value;
                          

                        }


                    }

                    // These journal types must match the jvTypes lists in ViewData and
                    // grd_DoubleClick, or a saved payment will not appear in Transactions or
                    // Balance.
                    int jv_type_Payements = 0;
                    if (QtyBehavior == -1)
                    {
                        // Index 0 of cboPType is "Cash" and index 1 is "Bank", as set in the
                        // designer's Items list.
                        if (cboPType.SelectedIndex == 0)
                            jv_type_Payements = (int)Support.JV_Types.Customer_Receipt;
                        else
                            jv_type_Payements = (int)Support.JV_Types.Bank_Receipt;

                    }
                    else
                    {
                        if (cboPType.SelectedIndex == 0)
                            jv_type_Payements = (int)Support.JV_Types.Expense_payment;
                        else
                            jv_type_Payements = (int)Support.JV_Types.Bank_Payments;
                    }
                    // The next voucher number is the highest one so far for this company, journal
                    // type and year plus 1; for example, 41 gives 42, and the first entry of a
                    // year gets 1.
                    int jvNo = 1;
                    if (db.fa_jh.Any(c => c.comp_code == Main.gs_comp_code && c.jv_type == jv_type_Payements && c.jv_fy == FiscalYear))
                        jvNo = db.fa_jh.Where(c => c.comp_code == Main.gs_comp_code && c.jv_type == jv_type_Payements && c.jv_fy == FiscalYear).Max(c => c.jv_no) + 1;
                    // The header and both lines go to the database in the single SaveChanges
                    // inside this transaction, so either all three rows are written or none are.
                    using (var trans = db.Database.BeginTransaction())
                    {
                        try
                        {



                            // ref_no and jv_refgroup tie the entry to the invoice number and
                            // invoice type, which is exactly what ViewData's paid sum and
                            // grd_DoubleClick match on. tot_dr is the value they add up.
                            var dataNew = new fa_jh
                            {
                                comp_code = companyID,
                                jv_no = jvNo,
                                jv_type = jv_type_Payements,
                                jv_fy = FiscalYear,
                                jv_date = dtpDate.Value.Date,
                                narration = "Payment  against " + InvTypeName + " " + tm.ID,
                                jv_ref = ((int)cborefac.SelectedValue),
                                ref_no = tm.ID,
                                tot_cr = Support.ToDecimal(txtcashrsvd.Text),
                                tot_dr = Support.ToDecimal(txtcashrsvd.Text),
                                delete_stat = 0,
                                jv_refgroup = tm.InvTypeID,
                                USER_ID = tm.UserID,
                                TIMESTAMP = DateTime.Now
                            };
                            db.fa_jh.Add(dataNew);

                            fa_jd data = new fa_jd
                            {
                                COMPID = companyID,
                                jv_no = jvNo,
                                sl_no = 1,
                                jv_type = jv_type_Payements,
                                jv_fy = FiscalYear,
                                dr = 0,
                                cr = Support.ToDecimal(txtcashrsvd.Text),
                                acc_code = ClientAccout,
                                jv_ref_acc = (int)cborefac.SelectedValue,
                                narration = "by " + InvTypeName + " " + tm.ID
                            };
                            if (QtyBehavior == 1)
                            {
                                data.cr = 0;
                                data.dr = Support.ToDecimal(txtcashrsvd.Text);
                            }
                            db.fa_jd.Add(data);
                            data = new fa_jd
                                {
                                    COMPID = companyID,
                                    jv_no = jvNo,
                                    sl_no = 2,
                                    jv_type = jv_type_Payements,
                                    jv_fy = FiscalYear,
                                    dr = Support.ToDecimal(txtcashrsvd.Text),
                                    cr = 0,
                                    jv_ref_acc = ClientAccout,
                                    acc_code = (int)cborefac.SelectedValue,
                                    narration = "by " + InvTypeName + " " + tm.ID
                                };
                            if (QtyBehavior == 1)
                            {
                                data.dr = 0;
                                data.cr = Support.ToDecimal(txtcashrsvd.Text);
                            }
                            db.fa_jd.Add(data);

                            db.SaveChanges();
                            trans.Commit();
                        }
                        catch (Exception ex)
                        {
                            // On any error the transaction is rolled back and the amount box keeps
                            // its text, so the user can try again.
                            MessageBox.Show("Error in saving Entry " + "", "Accounts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            trans.Rollback();
                            return 0;
                        }
                    }
                    // Clears the amount and resets the type to Cash, which also reloads the
                    // account list through the SelectedIndexChanged handler.
                    txtcashrsvd.Text = "";
                    cboPType.SelectedIndex = 0;
                    MessageBox.Show("Entry saved", "Accounts", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return 1;
                }
                return 0;

            }
        }
        /// <summary>
        /// Fills cborefac with chart accounts whose Parent_code is the cash group (index 0) or the
        /// bank group (index 1), as set in Main. Its acc_code value is what AccountPayments reads
        /// from SelectedValue.
        /// </summary>
        private void cboPType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int cmbCash;
            IMSEntities db = new IMSEntities();


            try
            {


            if (cboPType.SelectedIndex == 0)
            {

                cmbCash = Main.gs_cmbCash;


                // ToList loads the accounts before the context is disposed in finally, because the
                // combo keeps reading the list afterwards.
                cborefac.DataSource = db.fa_coa.Where(m => m.Parent_code == Main.gs_cmbCash).ToList();
                cborefac.ValueMember = "acc_code";
                cborefac.DisplayMember = "acc_name";
            }
            if (cboPType.SelectedIndex == 1)
            {
                cmbCash = Main.gs_cmbBank;
                cborefac.DataSource = db.fa_coa.Where(m => m.Parent_code == Main.gs_cmbBank).ToList();
                cborefac.ValueMember = "acc_code";
                cborefac.DisplayMember = "acc_name";
            }
            }
            finally
            {
                if (db != null)
                    db.Dispose();
            }
        }

        /// <summary>
        /// After autosizing, column 4 is given 40% of the form width; for example, 1099 gives 439
        /// px. Errors are ignored, such as when the grid has fewer than five columns before its
        /// first load.
        /// </summary>
        private void TransactionReport_Resize(object sender, EventArgs e)
        {

            try
            {
           
                grd.AutoSizeCols();
                grd.Cols[4].Width = (int)(this.Width*0.4);
            }
            catch (Exception ex)
            {
              
            }
           

        }

        private void btnSave_Click(object sender, EventArgs e)
        {


            // Row 0 is the fixed header row and -1 means no selection, so only data rows go on.
            if (grd.Row > 0)
            {
                Row R = grd.Rows[grd.Row];

                InvoiceMaster i = (InvoiceMaster)R["d"];
                string InvTypeName = (string)R["Transaction"];

              
                double Amt = Support.ToDouble(txtcashrsvd.Text);
                // The Tag holds the balance preloaded by grd_Click. A larger amount is refused and
                // reset to that balance; for example, a balance of 400.4 with 500 typed puts
                // "400.4" back.
                double Amounts = Support.ToDouble(txtcashrsvd.Tag?.ToString() ?? "");
                if (Amt > Amounts)
                {
                    txtcashrsvd.Text = Amounts.ToString() ?? "";
                    txtcashrsvd.Tag = Amounts;
                    MessageBox.Show("Transaction Account greater than the Invoice Amount", "Accounts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Next, a type and an account must both be selected and the amount must not be
                    // negative.
                    if (cborefac.SelectedIndex == -1 || cboPType.SelectedIndex==-1)
                        MessageBox.Show("Invalid Account", "Accounts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        if (Amt < 0)
                            MessageBox.Show("Invalid Amount", "Accounts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                        {
                            // Counter account used by AccountPayments. It starts as the client ID
                            // and is replaced by the company's "Cash - <transaction type>"
                            // account, which is created under the sundry debtors group when it
                            // does not exist yet. For credit invoices, AccountPayments then swaps
                            // in the client's own account.
                            int? ClintAccout = i.ClientID;
                            using (nortatra.Data.IMSEntities db = new nortatra.Data.IMSEntities())
                            {
                                var cashAccount = db.fa_coa.Where(c => c.COMPID == nortatra.Core.Class.Main.gs_comp_code &&  c.ACC_NAME == "Cash - " + InvTypeName).Select(d => d);

                                if (!cashAccount.Any())
                                {
                                    if (QtyBehavior == 1)
                                        ClintAccout = nortatra.ims.Class.Support.AddOrEditCoa("Cash - " + InvTypeName, nortatra.Core.Class.Main.gs_cmbSDebtors, null, "system", 0, 0);
                                    else if (QtyBehavior == -1)
                                        ClintAccout = nortatra.ims.Class.Support.AddOrEditCoa("Cash - " + InvTypeName, nortatra.Core.Class.Main.gs_cmbSDebtors, null, "system", 0, 0);
                                }
                                else
                                {
                                    ClintAccout = cashAccount.FirstOrDefault().ACC_CODE;
                                }
                            }
                            // ViewData reloads the grid after the call whether it returned 1 or 0.
                            AccountPayments( i, ClintAccout, QtyBehavior);
                            ViewData();
                        }

                }
            }


        }

        /// <summary>
        /// Only credit rows enable the payment box. The box and its Tag are preloaded with the
        /// row's balance, which btnSave_Click uses as the ceiling. Other rows zero the box and
        /// disable it. Errors, such as a click on the header row, leave the box as it was.
        /// </summary>
        private void grd_Click(object sender, EventArgs e)
        {
            try
            {


                var R = grd.Rows[grd.Row];
                if ((PayMode)R["Mode"] == PayMode.Credit)
                {
                    fraccount.Enabled = true;
                    txtcashrsvd.Text = (R["Balance"])?.ToString() ?? "";
                    txtcashrsvd.Tag = (R["Balance"])?.ToString() ?? "";
                }
                else
                {
                    txtcashrsvd.Text = "0";
                    txtcashrsvd.Tag = "0";
                    fraccount.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                
            }


           
        }

        private void grd_DoubleClick(object sender, EventArgs e)
        {
            // A double-click off the data rows (e.g. on an empty list) lists nothing.
            if (grd.Row < grd.Rows.Fixed) return;
            Row R = grd.Rows[grd.Row];
            // Lists the journal entries of this invoice using the same invoice, type, year,
            // company and journal-type matching as ViewData's paid sum. The join to fa_coa adds
            // the account name of each entry.
            if ((PayMode)R["Mode"] == PayMode.Credit)
            {
                int companyID = Main.gs_comp_code;
                string FiscalYear = Main.gs_Fiscal_Year;
                using (IMSEntities db = new IMSEntities())
                {
                    int ID = (int)R["InvNo"];
                    InvoiceMaster tm = (InvoiceMaster)R["d"];
                    List<int> jvTypes = new List<int>();
                    int Typ = 0;
                    if (QtyBehavior == -1)
                    {
                        Typ = 7;
                        jvTypes = new List<int> { (int)Support.JV_Types.Customer_Receipt, (int)Support.JV_Types.Bank_Receipt };
                    }
                    else
                    {
                        Typ = 8;

                        jvTypes = new List<int> { (int)Support.JV_Types.Expense_payment, (int)Support.JV_Types.Bank_Payments };
                    }
                    var output =
                        from j in db.fa_jh
                        join c in db.fa_coa
                        on j.jv_ref equals c.ACC_CODE
                        where j.jv_fy == FiscalYear && j.ref_no == ID && j.jv_refgroup == tm.InvTypeID && j.comp_code == companyID && c.COMPID == companyID && jvTypes.Contains(j.jv_type)
                        select new
                        {
                            jv_no = j.jv_no,
                            Vch = j.jv_no,
                            Account = c.ACC_NAME,
                            Date = j.jv_date,
                            Amount = j.tot_dr,
                            Narration = j.narration

                        };
                    // The list and Typ are handed to the Search form, which is shown modally.
                    new Search(output.ToList(), Typ).ShowDialog();

                }
            }
        }

        /// <summary>
        /// Exports the grid as it stands, including any filter, to the chosen Excel file. The fixed
        /// cells are included, so the column headings are saved too.
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlgSave = new SaveFileDialog())
            {
                dlgSave.Filter = "Excel files (*.xls or .xlsx)|*.xls;*.xlsx";
                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    grd.SaveExcel(dlgSave.FileName, FileFlags.IncludeFixedCells);
                }
            }
        }

        private void TransactionReport_Activated(object sender, EventArgs e)
        {
        }

        private void grd_AfterFilter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reruns ViewData with the current ShowAll value and the current day.
        /// </summary>
        private void btnrefresh_Click(object sender, EventArgs e)
        {
            ViewData();
        }

        /// <summary>
        /// Saves the toggle state to settings.ini and updates ShowAll. The list itself changes on
        /// the next ViewData, for example after Refresh or a save.
        /// </summary>
        private void ribbonToggleButton1_Click(object sender, EventArgs e)
        {
            if(ribbonToggleButton1.Pressed)
            {
                nortatra.Core.IniFileManager.IniWriteValue(System.Environment.CurrentDirectory + "\\settings.ini", "Settings", "ShowAll", "1");
                ShowAll = "1";
            }
            else
            {
                nortatra.Core.IniFileManager.IniWriteValue(System.Environment.CurrentDirectory + "\\settings.ini", "Settings", "ShowAll", "0");
                ShowAll = "0";
            }
        }

    
   }
}
