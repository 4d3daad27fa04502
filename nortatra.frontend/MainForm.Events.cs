/*
 * Ribbon and form event handlers for the main window: most buttons open a child window, while the
 * rest run a database backup, change the user's password, check the licence key, apply role-based
 * access and print kitchen orders and invoices when table rows change. Each window-opening handler
 * follows the same steps: turn the form into an MDI container, copy the ribbon's VisualStyle to
 * the new form, and show it owned by this form. MainForm_Load fills the fiscal-year list and sets
 * the shared Main fields (fiscal year name, start, end, company code) that
 * cbofiscal_SelectedIndexChanged later updates. Load then calls UACSettings, which enables ribbon
 * groups from Main.gs_USERRole, and may start a SqlTableDependency whose changes reach
 * Dep_OnChanged. When the form is shown, it either runs Activate or checks for an update,
 * depending on Main.gs_Licence_Status.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using nortatra.fa.Forms;
using nortatra.ims.Forms;
using nortatra.frontend.Forms;
using System.Configuration;
using System.Data.Common;
using System.Data.Entity;
using System.Net;
using SKGL;
using nortatra.Data;
using System.Xml;
using nortatra.Core;
using nortatra.Core.Class;
using TableDependency.SqlClient;
using Support = nortatra.Core.Class.Support;

namespace nortatra.frontend
{
    public partial class MainForm : C1.Win.C1Ribbon.C1RibbonForm
    {

        #region Departments

        /// <summary>
        /// Opens the departments window. Show(this) makes the new form owned by the main form, not
        /// an MDI child (MdiParent is not set), so it stays above the main window and closes with
        /// it. The same pattern repeats in the other open-window handlers below.
        /// </summary>
        private void ribbonButton14_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var Dept = new ims.Forms.Dept();
            Dept.VisualStyle = this.VisualStyle;
            Dept.Show(this);
        }

        #endregion
        #region  Designation

        private void ribbonButton15_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var Des = new ims.Forms.Desig();
            Des.VisualStyle = this.VisualStyle;
            Des.Show(this);
        }

        #endregion
        #region Employee

        /// <summary>
        /// Opens the employee master, even though the handler's name says "print layout".
        /// </summary>
        private void printLayoutToggleButton1_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var Emp = new ims.Forms.Emp();
            Emp.VisualStyle = this.VisualStyle;
            Emp.Show(this);
        }

        #endregion
        #region Account Groups

        /// <summary>
        /// Opens the account groups window from the ribbon button wired to this handler.
        /// </summary>
        private void onePageButton_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var ag = new fa.Forms.AccountGroups();
            ag.VisualStyle = this.VisualStyle;
            ag.Show(this);
        }

        #endregion
        #region COA

        /// <summary>
        /// Opens the chart of accounts window.
        /// </summary>
        private void twoPagesButton_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var coa = new fa.Forms.coa();
            coa.VisualStyle = this.VisualStyle;
            coa.Show(this);
        }

        #endregion
        #region Ledger

        private void ribbonButton7_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            // View_Ledger takes a mode argument: 0 here for the ledger, 1 in ribbonButton8_Click
            // and 2 for the bank book in ribbonButton81_Click.
            var LEDGER = new fa.Forms.View_Ledger(0);
            LEDGER.VisualStyle = this.VisualStyle;
            LEDGER.Show(this);
        }

        #endregion
        #region Day Book

        private void ribbonButton13_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            // daybook is a single window whose report comes from a code string: "db" day book,
            // "tb" trial balance, "pl" profit and loss, "bs" balance sheet, "gstr-1" and "gstr-2"
            // further down.
            var daybook = new fa.Forms.daybook("db");
            daybook.VisualStyle = this.VisualStyle;
            daybook.Show(this);
        }

        #endregion

        /// <summary>
        /// Opens View_Ledger in mode 1. This button sits outside any region, so the mode number is
        /// the only thing telling it apart from the ledger and bank book views.
        /// </summary>
        private void ribbonButton8_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var ledger = new fa.Forms.View_Ledger(1);
            ledger.VisualStyle = this.VisualStyle;
            ledger.Show(this);
        }

        #region Bank Book

        private void ribbonButton81_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var TB = new fa.Forms.View_Ledger(2);
            TB.VisualStyle = this.VisualStyle;
            TB.Show(this);
        }

        #endregion
        #region Trial Balance

        private void ribbonButton9_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var daybook = new fa.Forms.daybook("tb");
            daybook.VisualStyle = this.VisualStyle;
            daybook.Show(this);
        }

        #endregion
        #region Profit Loss

        private void ribbonButton10_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var daybook = new fa.Forms.daybook("pl");
            daybook.VisualStyle = this.VisualStyle;
            daybook.Show(this);
        }

        #endregion
        #region Income and Expense
        /// <summary>
        /// Income and expense has its own report form, not a daybook code.
        /// </summary>
        private void ribbonButton27_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var IE = new fa.Forms.Reports.IncomeExpense();
            IE.VisualStyle = this.VisualStyle;
            IE.Show(this);
        }

        #endregion
        #region Balance Sheet
        private void ribbonButton11_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var daybook = new fa.Forms.daybook("bs");
            daybook.VisualStyle = this.VisualStyle;
            daybook.Show(this);
        }

        #endregion
        #region Inward Register

        private void ribbonButton251_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            // ProductRegister takes a direction argument: 1 for inward here, -1 for outward and 0
            // for the stock register in the next two handlers. These match the 1 and -1 given to
            // TransactionReport further down.
            var pr = new ims.Forms.ProductRegister(1);
            pr.VisualStyle = this.VisualStyle;
            pr.Show(this);
        }

        #endregion
        #region Outward Register

        private void ribbonButton25_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var pr = new ims.Forms.ProductRegister(-1);
            pr.VisualStyle = this.VisualStyle;
            pr.Show(this);
        }

        #endregion
        #region Stock Register

        private void ribbonButton252_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var pr = new ims.Forms.ProductRegister(0);
            pr.VisualStyle = this.VisualStyle;
            pr.Show(this);
        }

        #endregion
        #region Users

        /// <summary>
        /// Opens user maintenance. UACSettings controls the ribbon groups only, so this handler
        /// itself does no role check.
        /// </summary>
        private void ribbonButton141_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var users = new fa.Forms.users();
            users.VisualStyle = this.VisualStyle;
            users.Show(this);
        }
        #endregion
        #region fiscal

        private void ribbonButton161_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var fy = new fa.Forms.FiscalYear();
            fy.VisualStyle = this.VisualStyle;
            fy.Show(this);
        }
        #endregion

        void bkp()
        {
            try
            {
                using (IMSEntities COMPANYCONTEXT = new IMSEntities())
                {
                    DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                    builder.ConnectionString = COMPANYCONTEXT.Database.Connection.ConnectionString;
                    string server = builder["Data Source"] as string;
                    string dbname = "";
                    dbname = builder["attachdbfilename"] as string;
                    
                    string filename = @"F:\";
                    string strSql = "BACKUP DATABASE @p0 TO DISK=@p1";

                    COMPANYCONTEXT.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, strSql, dbname, Path.Combine(filename, "LibraryManagement.bak"));

                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Backs up the connected database to a .bak file in a folder the user picks. The last
        /// folder used is kept in settings.ini under Defaults/BackupPath and offered again as the
        /// starting folder next time.
        /// </summary>
        private void ribbonButton171_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    // get path from settings.ini
                    string lastPath = IniFileManager.IniReadValue(Environment.CurrentDirectory + "\\" + "settings.ini", "Defaults", "BackupPath");
                    // Set the default/start path
                    if (!string.IsNullOrEmpty(lastPath))
                        folderBrowserDialog.SelectedPath = lastPath;

                    // A cancelled dialog ends the handler without touching the database or the ini
                    // file.
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        String backupFolder = "";
                        using (IMSEntities COMPANYCONTEXT = new IMSEntities())
                        {
                            string dbname = "";
                            try
                            {
                                // DoEvents lets the wait cursor show before the backup command
                                // blocks the UI thread.
                                Cursor.Current = Cursors.WaitCursor;
                                Application.DoEvents();
                                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                                builder.ConnectionString = COMPANYCONTEXT.Database.Connection.ConnectionString;
                                string server = builder["Data Source"] as string;

                                // A file-attached database is named by its AttachDbFilename path;
                                // otherwise the catalog name from Initial Catalog is passed to
                                // BACKUP.
                                if (builder.ContainsKey("attachdbfilename"))
                                {
                                    dbname = builder["attachdbfilename"] as string;
                                }
                                else
                                {
                                    dbname = builder["initial catalog"] as string;
                                }
                                // The name is the company name, "_dbBackup_" and a timestamp down
                                // to the minute (yyyyMMddHHmm). Backups in different minutes get
                                // separate files, but two in the same minute share one name.
                                string filename = folderBrowserDialog.SelectedPath + "\\" + Main.gs_CompanyName + "_dbBackup_" + DateTime.Now.ToString("yyyyMMddHHmm") + ".bak";
                                string strSql = "BACKUP DATABASE @p0 TO DISK=@p1";

                                // Entity Framework binds the two extra arguments to @p0 and @p1 in
                                // order. DoNotEnsureTransaction is needed because SQL Server does
                                // not allow BACKUP DATABASE inside a user transaction, which EF
                                // would otherwise open around the command.
                                COMPANYCONTEXT.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, strSql, dbname, filename);
                                // The folder is saved only after the backup command returns
                                // without an exception, so a failed backup does not change the
                                // remembered path.
                                IniFileManager.IniWriteValue(Environment.CurrentDirectory + "\\" + "settings.ini", "Defaults", "BackupPath", folderBrowserDialog.SelectedPath);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("Back database successfull", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch (Exception err)
                            {
                                // The cursor is reset on both the success and the error path;
                                // without this, it would stay as the wait cursor after a failure.
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("Error in creating backup [ " + err.Message + "]", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BackUP", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the Querry window only when the text typed into the masked input box equals the
        /// expected key. Any other text shows a warning, and cancelling the box does nothing.
        /// </summary>
        private void ribbonButton12_Click(object sender, EventArgs e)
        {
            string input = "";
            if (Support.InputBox("Querry", "Input security key:", true, false, null, ref input) == DialogResult.OK)
            {
                if (input == "QUERY_SECURITY_KEY")
                {
                    IsMdiContainer = true;
                    Querry Querry = new Querry();
                    Querry.VisualStyle = this.VisualStyle;
                    Querry.Show(this);
                }
                else
                {
                    MessageBox.Show("Invalid security key", "Querry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #region About Us

        private void ribbonButton17_Click(object sender, EventArgs e)
        {
            // The About box is modal (ShowDialog), unlike the other windows, which are modeless.
            nortatra.frontend.Forms.AboutBox1 About = new nortatra.frontend.Forms.AboutBox1();
            About.ShowDialog(this);
        }

        #endregion


        #region Activation
        /// <summary>
        /// Checks the key and e-mail stored under the Settings section of settings.ini. The key is
        /// validated first with one secret phrase joined to the e-mail, then, if that fails, with a
        /// second one.
        /// </summary>
        void Activate()
        {
            try
            {

                string KEY = IniFileManager.IniReadValue(Environment.CurrentDirectory + "\\settings.ini", "Settings", "KEY");
                string UEMAIL = IniFileManager.IniReadValue(Environment.CurrentDirectory + "\\settings.ini", "Settings", "EMAIL");

                String ULSecretPhase = "{LICENCE-SECRET-PHASE-1}" + UEMAIL;
                Validate v = new Validate();
                v.secretPhase = ULSecretPhase;
                v.Key = KEY;

                // A key that is invalid or expired under the first phrase falls through to the
                // second phrase. Only when both fail does the error message appear, and in that
                // case the licence status is left unchanged.
                if (!v.IsValid || v.IsExpired)
                {
                    String SLSecretPhase = "{LICENCE-SECRET-PHASE-2}" + UEMAIL;
                    v = new Validate();
                    v.secretPhase = SLSecretPhase;
                    v.Key = KEY;

                    if (!v.IsValid || v.IsExpired)
                    {
                        MessageBox.Show("Key not valid or expired", "Licence", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // On success through the second phrase, the key is written under an entry
                        // named after the company, a message is shown, and the main form closes.
                        // Closing runs MainForm_FormClosing, which calls Application.Exit.
                        Main.gs_Licence_Status = true;
                        IniFileManager.IniWriteValue(Environment.CurrentDirectory + "\\settings.ini", "Settings", Main.gs_CompanyName, KEY);
                        MessageBox.Show("Activation success .", "Licence", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }

                }
                else
                {
                    // Success through the first phrase records the licence silently and leaves the
                    // application running.
                    Main.gs_Licence_Status = true;
                    IniFileManager.IniWriteValue(Environment.CurrentDirectory + "\\settings.ini", "Settings", Main.gs_CompanyName, KEY);
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading the ini file or validating the key marks the window
                // title as unregistered.
                Text = "Unregisted product";
                MessageBox.Show("Error in serial key updation", "Security", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        /// <summary>
        /// The handler is async void because event handlers must return void. The try block
        /// therefore has to catch anything thrown by the awaited checkVersion, since no caller can
        /// observe it.
        /// </summary>
        private async void MainRibbonForm_ShownAsync(object sender, EventArgs e)
        {

            try
            {
                // An unlicensed session shows the activate button and tries activation straight
                // away. A licensed one looks for updates only when the CheckForUpdate setting is
                // on and Support.CheckNet reports a connection.
                if (!Main.gs_Licence_Status)
                {
                    btnactivate.Text = "TEset";
                    btnactivate.Visible = true;
                    Activate();

                }
                else
                {
                    if (Main.Props.CheckForUpdate)
                    {
                        if (Support.CheckNet())
                        {
                            var ver = await checkVersion();
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                Support.ShowError(ex);
            }
        }

        #region UAC Settings

        /// <summary>
        /// Enables ribbon groups by role. Admin gets everything. Accountant gets all but settings,
        /// fiscal, activation and the company master. User gets the business and HR masters and the
        /// register and transaction reports. Any other role value leaves every listed group
        /// disabled.
        /// </summary>
        void UACSettings()
        {
            
            rbngroupSetings.Enabled = Main.gs_USERRole == UserType.Admin;
            rbnbtngrpFiscal.Enabled = Main.gs_USERRole == UserType.Admin;

                btnAct.Enabled = Main.gs_USERRole == UserType.Admin;
            
            {
                grpBusMaster.Enabled = Main.gs_USERRole == UserType.User || Main.gs_USERRole == UserType.Accountant || Main.gs_USERRole == UserType.Admin;
                grpHRMaster.Enabled = Main.gs_USERRole == UserType.User || Main.gs_USERRole == UserType.Accountant || Main.gs_USERRole == UserType.Admin;
                
                grpAccMaster.Enabled = Main.gs_USERRole == UserType.Accountant || Main.gs_USERRole == UserType.Admin;
                grpCmpMaster.Enabled = Main.gs_USERRole == UserType.Admin;

                grpAccReport.Enabled = Main.gs_USERRole == UserType.Accountant || Main.gs_USERRole == UserType.Admin;
                grpRegisterReport.Enabled =  Main.gs_USERRole == UserType.User || Main.gs_USERRole == UserType.Accountant || Main.gs_USERRole == UserType.Admin;
                grpTrnReports.Enabled =  Main.gs_USERRole == UserType.User || Main.gs_USERRole == UserType.Accountant || Main.gs_USERRole == UserType.Admin;
                grpGSTReport.Enabled = Main.gs_USERRole == UserType.Accountant || Main.gs_USERRole == UserType.Admin;
                
                grpAccountsHome.Enabled = Main.gs_USERRole == UserType.Accountant || Main.gs_USERRole == UserType.Admin;
                
            }
        }
        #endregion UAC Settings

        #region Form Load
        /// <summary>
        /// Publishes the status-bar progress bar and label through Main so other code can report
        /// progress. It then loads fiscal years, applies roles, shows the user and the optional
        /// dashboard, and may start listening for order changes.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            string cnstr = "";
            Main.pgb = sbProgressBar;
            Main.infolabel = sbLoadingLabel;
            try
            {
                // With a debugger attached, the full licence is switched on and the activate
                // button hidden, so licence checks do not interrupt a debugging session.
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    Main.gs_Licence_Type_XL = true;
                    Main.gs_Licence_Status = true;
                    btnactivate.Visible = false;
                    EnableLicenceXL();
                }
                
                using (IMSEntities imsContext = new IMSEntities())
                {
                    cnstr = imsContext.Database.Connection.ConnectionString;
                    // Ordered by descending ID, so index 0 and FirstOrDefault both refer to the
                    // fiscal year with the highest ID. Because the query is an IQueryable, each
                    // FirstOrDefault call runs it against the database again.
                    var fys = imsContext.fa_fiscalsettings.OrderByDescending(x => x.ID);

                    foreach (var fy in fys)
                    {
                        cbofiscal.Items.Add(fy.NAME);
                    }
                    // With an empty fiscal settings table, selecting index 0 throws. The catch
                    // below then reports it, and role settings, the user label and the dashboard
                    // are skipped.
                    cbofiscal.SelectedIndex = 0;

                    Main.gs_comp_code = 1;
                        Main.gs_Fiscal_Year =cbofiscal.Text;

                        Main.gs_Fiscal_Year_start = fys.FirstOrDefault().FYSTART.Value;
                        Main.gs_Fiscal_Year_end = fys.FirstOrDefault().FYEND.Value;

                    Main.gs_Fiscal_Year = cbofiscal.Text;
                    Main.gs_Fiscal_Year_start = fys.FirstOrDefault().FYSTART.Value;
                    Main.gs_Fiscal_Year_end = fys.FirstOrDefault().FYEND.Value;
                    
                    UACSettings();

                    lblusername.Text = Main.gs_USERNAME;
                    if (!string.IsNullOrEmpty(nortatra.Core.Class.Main.gs_USERImage))
                    {
                        // Image.FromFile keeps the picture file open for as long as the image is
                        // in use.
                        Image img = Image.FromFile(Core.Class.Main.gs_USERImage);
                        lblusername.SmallImage = img;
                    }


                    if (nortatra.Core.Class.Main.Props.DashBoard == Answer.Yes)
                    {
                        IsMdiContainer = true;
                        // The dashboard is the only form here made a real MDI child. It is kept in
                        // frmDB so MainForm_Resize can keep it filling the client area, and
                        // SendToBack keeps it beneath the other windows.
                        dashboard db = new dashboard();
                        db.MdiParent = this;
                        frmDB = db;
                        db.Show();
                        db.SendToBack();
                    }
                }
            }
            catch (Exception ex)
            {
                Support.ShowError(ex);
            }


            // The table dependency starts only when Support.PrintHandle is "1". It uses the
            // connection string captured above, which is still empty if creating the context
            // failed.
            if (Support.PrintHandle == "1")
            {

                try
                {

                    Support.dep = new SqlTableDependency<KotMaster>(cnstr);
                    Support.dep.OnChanged += Dep_OnChanged;
                    // The two arguments are the timeout and watchdog timeout, in seconds, given to
                    // SqlTableDependency.
                    Support.dep.Start(120, 180);
                }
                catch (Exception ex)
                {
                    Support.ShowError(ex);
                }
            }
        }
        #endregion

        #region Timer Print

        /// <summary>
        /// Prints from KotMaster row changes. Only inserts and updates are handled, and the row's
        /// Status picks the output. Status 2 prints the KOT report on the printer named by the
        /// KOTPRINTER app setting. Status 3 turns the KOT into an invoice with KotToInv and prints
        /// the compact invoice. Status 4 does both, KOT first.
        /// </summary>
        private void Dep_OnChanged(object sender, TableDependency.SqlClient.Base.EventArgs.RecordChangedEventArgs<KotMaster> e)
        {
            // A null TargetPrinter is reset at the start of every change, so a printer chosen for
            // an earlier KOT does not carry over to an invoice. It is also set to null again
            // before each invoice print.
            PrintReport.TargetPrinter = null;

            if (e.ChangeType != TableDependency.SqlClient.Base.Enums.ChangeType.None)
            {

                if (e.ChangeType == TableDependency.SqlClient.Base.Enums.ChangeType.Insert || e.ChangeType == TableDependency.SqlClient.Base.Enums.ChangeType.Update)
                {

                    var kot = e.Entity;

                    if (kot.Status == 2)
                    {

                        // A missing KOTPRINTER setting gives an empty string rather than null.
                        PrintReport.TargetPrinter = ConfigurationSettings.AppSettings["KOTPRINTER"] ?? "";

                        var RData = InvoicePOS._KOT_ReportData(kot.ID);

                        InvoicePOS._Print("KOT.rdl", "KOT", RData);
                    }
                    else if (kot.Status == 3)
                    {
                        PrintReport.TargetPrinter = null;

                        InvoiceMaster inv = KotToInv(kot.ID);

                        // Invoice report data is built from the ID, invoice type and net amount of
                        // the InvoiceMaster returned by KotToInv. The net amount is cast to
                        // double.
                        var RData = InvoicePOS._INV_ReportData(inv.ID,inv.InvTypeID,(double)inv.NetAmount);

                        InvoicePOS._Print("InvCompact.rdl", "Invoice", RData);
                    }
                    else if (kot.Status == 4)
                    {
                        PrintReport.TargetPrinter = ConfigurationSettings.AppSettings["KOTPRINTER"] ?? "";

                        var RData = InvoicePOS._KOT_ReportData(kot.ID);

                        InvoicePOS._Print("KOT.rdl", "KOT", RData);
                        PrintReport.TargetPrinter = null;

                        InvoiceMaster inv = KotToInv(kot.ID);

                        var RData1 = InvoicePOS._INV_ReportData(inv.ID, inv.InvTypeID, (double)inv.NetAmount);



                        InvoicePOS._Print("InvCompact.rdl", "Invoice", RData1);

                    }


                }


            }

        }

        #endregion


        #region Event Handling
        private void btnactivate_Click(object sender, EventArgs e)
        {
            Activate();
        }
        /// <summary>
        /// Closing the main window ends the whole application, including any owned or modeless
        /// forms still open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }
        #endregion

        #region cbofiscal
        /// <summary>
        /// Updates the shared fiscal year name, start and end from the row whose NAME matches the
        /// selected text. With duplicate names, the first match wins. With no match, FirstOrDefault
        /// returns null and reading FYSTART throws, and nothing in this handler catches it.
        /// </summary>
        private void cbofiscal_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (IMSEntities imsContext = new IMSEntities())
            {
                var fys = imsContext.fa_fiscalsettings.Where(x => x.NAME == cbofiscal.Text);
                Main.gs_Fiscal_Year = cbofiscal.Text;
                Main.gs_Fiscal_Year_start = fys.FirstOrDefault().FYSTART.Value;
                Main.gs_Fiscal_Year_end = fys.FirstOrDefault().FYEND.Value;
            }


        }
        #endregion
        #region Quotation
        private void ribbonButton16_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            ims.Forms.Qtn dd = new ims.Forms.Qtn();
            dd.VisualStyle = this.VisualStyle;
            dd.Show(this);
        }

        #endregion

        #region Passord reset
        /// <summary>
        /// Changes the current user's password in steps: check the current password, ask for a new
        /// one, then ask for it again. Cancelling any prompt ends silently, and an unknown user ID
        /// ends with no message.
        /// </summary>
        private void ribbonButton151_Click(object sender, EventArgs e)
        {
            string input = "";
            if (Support.InputBox("Input Your current password", "Current Password", true, false, null, ref input) == DialogResult.OK)
            {
                using (IMSEntities imsContext = new IMSEntities())
                {
                    // Passwords are compared and stored as Support.GetMd5Hash output, so the typed
                    // password is hashed before being compared with the stored value.
                    string pwd = Support.GetMd5Hash(input);
                    var users = imsContext.Users.Where(x => x.UserId == Main.gs_USERID);
                    if (users.Any())
                    {
                        if (users.FirstOrDefault().Password == pwd)
                        {
                            String input1 = "";
                            if (Support.InputBox("Input Your New password", "New Password", true, false, null, ref input1) == DialogResult.OK)
                            {
                                string newpwd = input1;

                                String input2 = "";
                                if (Support.InputBox("Confirm password", "Confirm Password", true, false, null, ref input2) == DialogResult.OK)
                                {
                                    if (input1 == input2)
                                    {
                                        try
                                        {
                                            //Update
                                            User USR = users.FirstOrDefault();
                                            // The hash stored comes from the confirmation entry;
                                            // this is the same string as the new entry, since the
                                            // two were just checked to be equal.
                                            USR.Password = Support.GetMd5Hash(input2);
                                            // Marking the entity Modified makes SaveChanges write
                                            // all of its columns, not only the password.
                                            imsContext.Entry(USR).State = System.Data.Entity.EntityState.Modified;
                                            imsContext.SaveChanges();
                                            MessageBox.Show("Password changed successfully", "Password reset", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        catch (System.Exception ex)
                                        {
                                            MessageBox.Show("Password reset error", "Password reset", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Confirm password mismatch", "Password reset", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Password mismatch", "Password reset", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }

            }
        }

        #endregion

        #region Outward Transactions
        private void ribbonButton24_Click_1(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            // TransactionReport uses -1 for outward transactions and 1 for inward ones, the same
            // sign as ProductRegister.
            var TR = new ims.Forms.TransactionReport(-1);
            TR.VisualStyle = this.VisualStyle;
            TR.Show(this);
        }
        #endregion

        #region Inward Transactions
        private void ribbonButton25_Click_1(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var TR = new ims.Forms.TransactionReport(1);
            TR.VisualStyle = this.VisualStyle;
            TR.Show(this);
        }

        #endregion

        /// <summary>
        /// Keeps the dashboard docked to fill the window after a resize. It also rebuilds the
        /// fiscal combo label from the company name, so the label shows whatever name Main holds at
        /// resize time.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {

            if (frmDB != null)
            {
                frmDB.Dock = DockStyle.Fill;
            }
            cbofiscal.Label =   nortatra.Core.Class.Main.gs_CompanyName +  "-Fiscal :";
        }

        private void ribbonButton26_Click(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            // GST return reports are also daybook modes: "gstr-1" here and "gstr-2" in the next
            // handler.
            var daybook = new fa.Forms.daybook("gstr-1");
            daybook.VisualStyle = this.VisualStyle;
            daybook.Show(this);
        }

        private void ribbonButton28_Click_1(object sender, EventArgs e)
        {
            IsMdiContainer = true;
            var daybook = new fa.Forms.daybook("gstr-2");
            daybook.VisualStyle = this.VisualStyle;
            daybook.Show(this);
        }

        /// <summary>
        /// Downloads and parses an XML document from a URL. Any failure, whether the request, the
        /// response or the parse, returns null instead of throwing, so callers must check for null.
        /// </summary>
        public static XmlDocument GetXmlDataFromUrl(string url)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);

                var response = (HttpWebResponse)request.GetResponse();
                var receiveStream = response.GetResponseStream();

                var xdoc = new XmlDocument();
                // A null XmlResolver stops XmlDocument from fetching external DTDs or entities
                // referenced by the downloaded XML.
                xdoc.XmlResolver = null;
                xdoc.Load(receiveStream);
                // Only the stream is closed here; the HttpWebResponse object itself is never
                // disposed.
                receiveStream.Close();
                return xdoc;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
