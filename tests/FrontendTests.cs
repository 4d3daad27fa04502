/*
 * Drives the front-end windows end to end: start-up activation, login, the main ribbon,
 * fiscal-year switching, password change, backup, ad-hoc queries, settings, the permission editor,
 * both dashboards and kitchen-order posting. Ui.Run hosts each scenario, answers message boxes and
 * dialogs, and records message texts in Ui.Messages, which the tests check after it returns.
 * Shared state lives in the static Main fields and Props and in the settings.ini and defaults.xml
 * files beside the program, so the constructor clears the files and the messages first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using nortatra.Core;
using nortatra.Core.Class;
using nortatra.Data;
using nortatra.frontend;
using nortatra.frontend.Forms;
using TableDependency.SqlClient.Base.Enums;
using TableDependency.SqlClient.Base.EventArgs;
using Xunit;
using Support = nortatra.Core.Class.Support;

namespace nortatra.Tests
{
    public class FrontendTests : TestBase
    {
        /// <summary>
        /// Same settings.ini path the constructor deletes, used to read and seed values.
        /// </summary>
        static readonly string Ini = Environment.CurrentDirectory + "\\settings.ini";

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts without settings files
        /// and with no recorded messages.
        /// </summary>
        public FrontendTests()
        {
            File.Delete(Path.Combine(Environment.CurrentDirectory, "settings.ini"));
            File.Delete(Path.Combine(Environment.CurrentDirectory, "defaults.xml"));
            Ui.Messages.Clear();
        }

        /// <summary>Runs the action with the main window open as the logged-in admin, then closes it.</summary>
        static void WithMainForm(Action<MainForm> action, DialogResult answer = DialogResult.OK, Action<Form> onDialog = null)
        {
            Ui.Run(() =>
            {
                // In the finally block every other open form is disposed before the main window,
                // even when an assertion fails, so no window carries into the next scenario.
                var main = new MainForm();
                main.Show();
                try { action(main); }
                finally { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f != main) f.Dispose(); main.Dispose(); }
            }, answer, onDialog);
        }

        /// <summary>
        /// Each dialog that opens takes the next input into its first text box and closes with OK;
        /// a dialog beyond the inputs makes Dequeue throw.
        /// </summary>
        static Action<Form> Type(params string[] inputs)
        {
            var queue = new System.Collections.Generic.Queue<string>(inputs);
            return f => { f.Controls.OfType<TextBox>().First().Text = queue.Dequeue(); f.DialogResult = DialogResult.OK; };
        }

        [Fact]
        public void The_start_shows_Activate_which_refuses_the_key()
        {
            Ui.Run(() =>
            {
                // The program's entry point blocks while it runs, so a timer polls every 200 ms
                // for the visible Activate form and fills it in from inside the message loop.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var activate = Application.OpenForms.OfType<Activate>().FirstOrDefault(f => f.Visible);
                    if (activate == null) return;
                    timer.Stop();
                    activate.txtEmail.Text = "shop@example.com";
                    activate.txtKey.Text = "AAAAA-BBBBB-CCCCC-DDDDD";
                    activate.btnActivate.PerformClick();
                    activate.Close();
                };
                timer.Start();
                typeof(login).Assembly.EntryPoint.Invoke(null, null);
            });
            Assert.Contains("Key not valid or expired", Ui.Messages);
            // A refused key leaves KEY empty in settings.ini and the licence status false.
            Assert.Equal("", IniFileManager.IniReadValue(Ini, "Settings", "KEY"));
            Assert.False(Main.gs_Licence_Status);
        }

        [Fact]
        public void Login_refuses_a_wrong_password_and_opens_the_main_window_for_the_right_one()
        {
            // The user ID and role are reset first, so the asserts show that the successful login
            // set them.
            Main.gs_USERID = 0;
            Main.gs_USERRole = UserType.User;
            Ui.Run(() =>
            {
                var form = new login();
                form.Show();
                form.txtUser.Text = "admin";
                form.txtPassword.Text = "wrong";
                form.btnLogin.PerformClick();
                // After the wrong password no main window opens, and the message asserted below
                // was shown.
                Assert.Empty(Application.OpenForms.OfType<MainForm>());
                form.txtPassword.Text = "admin";
                form.btnLogin.PerformClick();
                var main = Application.OpenForms.OfType<MainForm>().Single();
                Assert.False(form.Visible);
                main.Dispose();
                form.Dispose();
            });
            Assert.Contains("Invalid user name or password", Ui.Messages);
            Assert.Equal(1, Main.gs_USERID);
            Assert.Equal(UserType.Admin, Main.gs_USERRole);
            Assert.Equal(Answer.Yes, Main.Props.DashBoard);
        }

        [Fact]
        public void The_main_window_has_a_button_per_invoice_type_and_enables_groups_by_role()
        {
            // With the role set to User, the business masters group is on while the account
            // reports and settings groups are off.
            Main.gs_USERRole = UserType.User;
            WithMainForm(main =>
            {
                // Buttons are created per invoice type and named by its ID: rbutton_2 is Purchase
                // and rbutton_1 is Sales.
                Assert.Contains(Ui.Field<RibbonGroup>(main, "grpTrnHomeIn").Items, i => i.Name == "rbutton_2" && i.Text == "Purchase");
                Assert.Contains(Ui.Field<RibbonGroup>(main, "grpTrnHomeOut").Items, i => i.Name == "rbutton_1" && i.Text == "Sales");
                Assert.True(Ui.Field<RibbonGroup>(main, "grpBusMaster").Enabled);
                Assert.False(Ui.Field<RibbonGroup>(main, "grpAccReport").Enabled);
                Assert.False(Ui.Field<RibbonGroup>(main, "rbngroupSetings").Enabled);
                Assert.Equal("Purchase etc...", Ui.Field<RibbonButton>(main, "btnpurReg").ToolTip);
                Assert.Equal("Sales etc...", Ui.Field<RibbonButton>(main, "btnsReg").ToolTip);
            });
            using (var db = new IMSEntities())
            {
                var clerk = db.Users.Add(new User { UserName = "clerk", Password = Support.GetMd5Hash("clerk") });
                // The clerk gets a VIEW right on module 1 only.
                db.UserAceessPermissions.Add(new UserAceessPermission { User = clerk, ModuleID = 1, VIEW = true });
                db.SaveChanges();
                Main.gs_USERID = clerk.UserId;
            }
            WithMainForm(main =>
            {
                // For the clerk the Purchase button is left out of the ribbon, while the Sales
                // button is still present.
                Assert.DoesNotContain(Ui.Field<RibbonGroup>(main, "grpTrnHomeIn").Items, i => i.Name == "rbutton_2");
                Assert.Contains(Ui.Field<RibbonGroup>(main, "grpTrnHomeOut").Items, i => i.Name == "rbutton_1");
            });
        }

        [Fact]
        public void The_fiscal_year_combo_switches_the_year_and_its_dates()
        {
            using (var db = new IMSEntities())
            {
                // A closed 2025-26 year is stored, and the combo starts on it.
                db.fa_fiscalsettings.Add(new fa_fiscalsettings { NAME = "2025-26", FYSTART = new DateTime(2025, 4, 1), FYEND = new DateTime(2026, 3, 31), CLOSED = true });
                db.SaveChanges();
            }
            WithMainForm(main =>
            {
                var combo = Ui.Field<RibbonComboBox>(main, "cbofiscal");
                Assert.Equal("2025-26", Main.gs_Fiscal_Year);
                // Selecting the second entry switches the global year name and its start date to
                // 2026-27 and 1 April 2026.
                combo.SelectedIndex = 1;
                Assert.Equal("2026-27", Main.gs_Fiscal_Year);
                Assert.Equal(new DateTime(2026, 4, 1), Main.gs_Fiscal_Year_start);
            });
        }

        [Fact]
        public void Change_password_checks_the_current_one_and_saves_the_new()
        {
            // The single input is taken as a wrong current password, so the dialog sequence stops
            // with a mismatch message.
            WithMainForm(main => Ui.Click(main, "ribbonButton151"), onDialog: Type("wrong"));
            Assert.Contains("Password mismatch", Ui.Messages);
            // Current password, new password and confirmation are typed in order; the stored value
            // is the MD5 hash of the new one.
            WithMainForm(main => Ui.Click(main, "ribbonButton151"), onDialog: Type("admin", "s3cret", "s3cret"));
            Assert.Contains("Password changed successfully", Ui.Messages);
            using (var db = new IMSEntities())
                Assert.Equal(Support.GetMd5Hash("s3cret"), db.Users.Single(u => u.UserId == 1).Password);
        }

        [Fact]
        public void Backup_writes_the_database_into_the_chosen_folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "nortatra-backup");
            // The folder is recreated empty so that exactly one backup file can match the pattern
            // below.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            // BackupPath in settings.ini selects the target folder before the backup button is
            // clicked.
            IniFileManager.IniWriteValue(Ini, "Defaults", "BackupPath", folder);
            WithMainForm(main => Ui.Click(main, "ribbonButton171"), onDialog: f => f.DialogResult = DialogResult.OK);
            Assert.Contains("Back database successfull", Ui.Messages);
            Assert.True(new FileInfo(Directory.GetFiles(folder, "*_dbBackup_*.bak").Single()).Length > 1000);
        }

        [Fact]
        public void Querry_runs_a_select_behind_its_security_key()
        {
            WithMainForm(main =>
            {
                // Opening the query window asks for a key in a dialog, which Type answers with
                // QUERY_SECURITY_KEY.
                Ui.Click(main, "ribbonButton12");
                var q = Application.OpenForms.OfType<Querry>().Single();
                q.txtquerry.Text = "SELECT UserName FROM dbo.Users";
                q.btnNew.PerformClick();
                var grd = Ui.Field<C1FlexGrid>(q, "grd");
                // Row 1 holds the first result; the admin user's name shows the SELECT ran.
                Assert.Equal("admin", Convert.ToString(grd[1, "username"]));
            }, onDialog: Type("QUERY_SECURITY_KEY"));
        }

        [Fact]
        public void Settings_are_saved_to_defaults_xml_and_read_back()
        {
            Ui.Run(() =>
            {
                var s = new Settings();
                s.Show();
                // Props is changed in memory and saved by btnNew; setting Props to null before
                // reopening makes the second form load the values from defaults.xml.
                Main.Props.NoofPrints = 2;
                Main.Props.Cess = 1.5;
                s.btnNew.PerformClick();
                s.Dispose();
                Main.Props = null;
                s = new Settings();
                s.Show();
                s.Dispose();
            });
            Assert.Equal(2, Main.Props.NoofPrints);
            Assert.Equal(1.5, Main.Props.Cess);
        }

        [Fact]
        public void AuthManager_saves_a_permission_and_the_All_Module_row_sets_it_on_every_module_as_getUAC_reads()
        {
            using (var db = new IMSEntities())
            {
                db.Users.Add(new User { UserName = "clerk", Password = Support.GetMd5Hash("clerk") });
                db.SaveChanges();
            }
            // Messages are cleared after the seed so the empty check below covers only the
            // permission editor.
            Ui.Messages.Clear();
            Ui.Run(() =>
            {
                var a = new AuthManager();
                a.Show();
                var users = Ui.Field<C1FlexGrid>(a, "grdUsers");
                // The row must be selected before the click handler runs, since the handler loads
                // that user's rights into flex.
                users.Row = Enumerable.Range(1, users.Rows.Count - 1).Single(r => (string)users[r, "UserName"] == "clerk");
                Ui.Invoke(a, "grdUsers_Click");
                var flex = Ui.Field<C1FlexGrid>(a, "flex");
                // Row 1 of flex is the All Module row, so module rows start at 2.
                int row = Enumerable.Range(2, flex.Rows.Count - 2).Single(r => (string)flex[r, "ModuleName"] == "Units");
                // StartEditing on a check cell toggles it, here giving the clerk ADD on Units.
                flex.StartEditing(row, flex.Cols["ADD"].Index);
                Assert.Equal("All Module", flex[1, "ModuleName"]);
                // Toggling EDIT on the All Module row sets EDIT on every module, yet no permission
                // row with ModuleID 0 is stored.
                flex.StartEditing(1, flex.Cols["EDIT"].Index);
                a.Dispose();
            });
            Assert.Empty(Ui.Messages);
            int clerk;
            string[] modules;
            using (var db = new IMSEntities())
            {
                clerk = db.Users.Single(u => u.UserName == "clerk").UserId;
                modules = db.Modules.Select(m => m.ModuleName).ToArray();
            }
            // getUAC reads the current user's rights, so it is pointed at the clerk.
            Main.gs_USERID = clerk;
            Assert.True(nortatra.ims.Class.Support.getUAC("Units").ADD);
            // Only Units received ADD, so Tax stays without it.
            Assert.False(nortatra.ims.Class.Support.getUAC("Tax").ADD);
            Assert.All(modules, m => Assert.True(nortatra.ims.Class.Support.getUAC(m).EDIT));
            using (var db = new IMSEntities())
                Assert.False(db.UserAceessPermissions.Any(p => p.ModuleID == 0));
        }

        [Fact]
        public void The_dashboard_shows_the_balances_of_the_accounts_marked_for_it()
        {
            PostedInvoices.Masters();
            // A cash sale of 2 at 50; the kitchen-order test expects a net amount of 118 for the
            // same quantity and rate.
            PostedInvoices.Post(1, 1, DateTime.Today, 0, 0, (1, 2, 50));
            using (var db = new IMSEntities())
            {
                var cash = db.fa_coa.Single(a => a.ACC_CODE == Main.gs_cmbCash_InHand);
                cash.ShowInDashBoard = true;
                // The expected balance of 218 is this opening debit of 100 plus 118 from the sale.
                cash.OpBal_Debit = 100;
                db.SaveChanges();
            }
            Ui.Run(() =>
            {
                var d = new dashboard();
                d.Show();
                int row = Enumerable.Range(1, d.grdAccounts.Rows.Count - 1).Single(r => (string)d.grdAccounts[r, "Account"] == "Cash in Hand");
                Assert.Equal(218m, Convert.ToDecimal(d.grdAccounts[row, "Balance"]));
                d.Dispose();
            });
        }

        [Fact]
        public void Dashboard2_charts_stock_movement_lists_dead_stock_and_reports_transactions()
        {
            PostedInvoices.Masters();
            PostedInvoices.Post(1, 2, DateTime.Today, 0, 0, (1, 10, 40), (2, 4, 150));
            // Hinge is bought 10 and sold 8 and Lock is bought 4 and sold 0, which the two chart
            // series hold as 8, 0 and 10, 4.
            PostedInvoices.Post(1, 1, DateTime.Today, 0, 0, (1, 8, 50));
            Ui.Run(() =>
            {
                // The constructor's text picks the mode: empty gives the stock chart, deadStock
                // the slow-item grid, Transaction the report.
                var chart = new dashboard2("");
                chart.Show();
                var cartesian = Ui.Field<LiveCharts.WinForms.CartesianChart>(chart, "cartesianChart2");
                var series = cartesian.Series;
                Assert.Equal(new[] { "Hinge", "Lock" }, cartesian.AxisX[0].Labels);
                Assert.Equal(new[] { 8.0, 0.0 }, ((LiveCharts.Wpf.ColumnSeries)series[0]).Values.ToArray());
                Assert.Equal(new[] { 10.0, 4.0 }, ((LiveCharts.Wpf.ColumnSeries)series[1]).Values.ToArray());
                chart.txtrecords.Text = "";
                Ui.Field<Button>(chart, "button1").PerformClick();
                chart.Dispose();

                var dead = new dashboard2("deadStock");
                dead.Show();
                // At 50 only Lock is listed, so Rows.Count is 2 with the header; at 101 only the
                // header remains.
                dead.txtrecords.Text = "50";
                Ui.Field<Button>(dead, "button1").PerformClick();
                var grd = Ui.Field<C1FlexGrid>(dead, "c1DeadStock");
                Assert.Equal("Lock", grd[1, "ProductName"]);
                Assert.Equal(2, grd.Rows.Count);
                dead.txtrecords.Text = "101";
                Ui.Field<Button>(dead, "button1").PerformClick();
                Assert.Equal(1, grd.Rows.Count);
                dead.txtrecords.Text = "";
                Ui.Field<Button>(dead, "button1").PerformClick();
                dead.txtrecords.Text = "0";
                var types = Ui.Field<C1FlexGrid>(dead, "grd");
                // With every type unticked, even a threshold of 0 lists no items.
                for (int r = 1; r < types.Rows.Count; r++) types[r, "Chk"] = false;
                Ui.Field<Button>(dead, "button1").PerformClick();
                Assert.Equal(1, grd.Rows.Count);
                dead.Dispose();

                var trn = new dashboard2("Transaction");
                trn.Show();
                Ui.Field<Button>(trn, "button1").PerformClick();
                var report = Application.OpenForms.OfType<nortatra.Core.Forms.viewReport>().Single();
                string pdf = Path.Combine(Path.GetTempPath(), "transactions.pdf");
                // The rendered report is exported to PDF so its text can be searched for both item
                // names.
                report.ExportPdf(pdf);
                string text = File.ReadAllText(pdf);
                Assert.Contains("Hinge", text);
                Assert.Contains("Lock", text);
                report.Dispose();
                trn.Dispose();
            });
            // The whole run must show exactly two messages.
            Assert.Equal(2, Ui.Messages.Count);
        }

        [Fact]
        public void A_kitchen_order_with_status_3_becomes_a_cash_invoice_with_a_balanced_journal()
        {
            PostedInvoices.Masters();
            using (var db = new IMSEntities())
            {
                db.TableMasters.Add(new TableMaster { TableName = "T1" });
                db.SaveChanges();
                // A kitchen order with Status 3 on a new table, holding item 1 at quantity 2 and
                // rate 50.
                var kot = new KotMaster { TableID = db.TableMasters.First().ID, Status = 3, UserID = 1, TimeStamp = DateTime.Now };
                kot.KOTDetails.Add(new KOTDetail { COMPID = 1, SLNO = 1, ItemID = 1, Qty = 2, Rate = 50 });
                db.KotMasters.Add(kot);
                db.SaveChanges();
            }
            WithMainForm(main =>
            {
                KotMaster kot;
                // AsNoTracking gives a detached entity that can go into the event args after this
                // context is disposed.
                using (var db = new IMSEntities()) kot = db.KotMasters.AsNoTracking().First();
                // The change handler is called directly with an Update event, as the table-change
                // listener would raise it.
                Ui.Invoke(main, "Dep_OnChanged", null, new RecordChangedEventArgs<KotMaster>(ChangeType.Update, kot));
            });
            using (var db = new IMSEntities())
            {
                var inv = db.InvoiceMasters.Single();
                Assert.Equal(118, inv.NetAmount);
                // Journal lines of type 7 belong to the header whose ref_no and jv_refgroup match
                // the new invoice's ID and type.
                var lines = db.fa_jd.Where(d => d.jv_no == db.fa_jh.FirstOrDefault(h => h.ref_no == inv.ID && h.jv_refgroup == inv.InvTypeID).jv_no && d.jv_type == 7).ToList();
                // Debits equal credits, and both total the invoice's 118.
                Assert.Equal(lines.Sum(d => d.dr), lines.Sum(d => d.cr));
                Assert.Equal(118m, lines.Sum(d => d.dr));
            }
        }
    }
}
