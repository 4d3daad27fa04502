/*
 * Tests for the transaction report form, each starting from the fresh database that TestBase
 * builds. Each test posts invoices through PostedInvoices, opens the form on the shared UI thread
 * with Ui.Run, and drives it by clicking ribbon buttons or calling its private handlers. It then
 * checks the grid figures, read by invoice number, along with message-box texts, the exported
 * sheet, settings.ini and the journal rows in the database. The constructor argument picks the
 * list: -1 shows three company-1 invoices here, and 1 shows only the purchase.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using nortatra.Core;
using nortatra.Data;
using nortatra.ims.Forms;
using Xunit;

namespace nortatra.Tests
{
    public class TransactionReportTests : TestBase
    {
        /// <summary>
        /// Scans data rows from 1 on, since row 0 is the header, and First throws when no row has
        /// that InvNo, so a missing invoice fails the test.
        /// </summary>
        static int RowOf(C1FlexGrid grd, int invNo) => Enumerable.Range(1, grd.Rows.Count - 1).First(r => (int)grd[r, "InvNo"] == invNo);

        static double[] Figures(C1FlexGrid grd, int invNo)
        {
            int r = RowOf(grd, invNo);
            // Returns Amount, Transactions (paid so far) and Balance in that order; the casts
            // require these cells to hold doubles.
            return new[] { (double)grd[r, "Amount"], (double)grd[r, "Transactions"], (double)grd[r, "Balance"] };
        }

        /// <summary>
        /// Calls a non-public instance handler as a click would, with a null sender and empty event
        /// args.
        /// </summary>
        static void Handler(object form, string name) => form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

        [Fact]
        public void Outward_and_inward_lists_show_amount_paid_and_balance_and_show_all_off_keeps_today()
        {
            PostedInvoices.Masters();
            PostedInvoices.Post(1, 1, DateTime.Today, 0, 0, (1, 2, 50));
            using (var db = new IMSEntities())
            {
                // The round-off is set after posting, so the listed amount of this cash invoice,
                // 117.75, includes the -0.25.
                db.InvoiceMasters.Single(i => i.ID == 1).RoundOff = -0.25;
                db.SaveChanges();
            }
            PostedInvoices.Post(2, 1, DateTime.Today, 1, 100, (2, 1, 200));
            // Dated three days back, this invoice is listed only while show-all is pressed.
            PostedInvoices.Post(3, 1, DateTime.Today.AddDays(-3), 1, 0, (1, 1, 50));
            PostedInvoices.Post(1, 2, DateTime.Today, 1, 0, (2, 4, 200));
            // Another company's sale of the same year is not listed.
            using (var db = new IMSEntities())
                db.Database.ExecuteSqlCommand("INSERT INTO dbo.InvTypes (COMPID, ID, InvTypeName, QtyBehavior) VALUES (2, 1, 'Sales', -1); " +
                    "INSERT INTO dbo.InvoiceMasters (COMPID, ID, InvTypeID, FISCAL, InvDate, PayMode, NetAmount, EmpRef) VALUES (2, 4, 1, @p0, @p1, 0, 10, 1)", nortatra.Core.Class.Main.gs_Fiscal_Year, DateTime.Today);
            // The export and settings.ini are written relative to the current directory, so the
            // test works in a cleared temp folder and restores the old directory in finally.
            string cwd = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), "nortatra-trn");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try
            {
                Ui.Run(() =>
                {
                    var form = new TransactionReport(-1);
                    form.Show();
                    var grd = Ui.Field<C1FlexGrid>(form, "grd");
                    // Rows.Count minus the header row leaves invoices 1, 2 and 3; neither the
                    // purchase nor company 2's sale appears.
                    Assert.Equal(3, grd.Rows.Count - 1);
                    // A cash invoice is paid in full, its round-off included.
                    Assert.Equal(new[] { 117.75, 117.75, 0 }, Figures(grd, 1));
                    // Amount 236 with 100 paid at posting leaves a balance of 236 - 100 = 136.
                    Assert.Equal(new[] { 236.0, 100, 136 }, Figures(grd, 2));
                    Assert.Equal(new[] { 59.0, 0, 59 }, Figures(grd, 3));
                    var showAll = Ui.Field<C1.Win.C1Ribbon.RibbonToggleButton>(form, "ribbonToggleButton1");
                    Assert.True(showAll.Pressed);
                    // Turning show-all off and refreshing drops invoice 3, leaving only today's
                    // invoices 1 and 2.
                    showAll.PerformClick();
                    Ui.Click(form, "btnrefresh");
                    Assert.Equal(new[] { 1, 2 }, Enumerable.Range(1, grd.Rows.Count - 1).Select(r => (int)grd[r, "InvNo"]).OrderBy(n => n));
                    form.Close();

                    form = new TransactionReport(1);
                    form.Show();
                    grd = Ui.Field<C1FlexGrid>(form, "grd");
                    Assert.Equal(1, grd.Rows.Count - 1);
                    Assert.Equal("Purchase", grd[1, "Transaction"]);
                    Assert.Equal(new[] { 944.0, 0, 944 }, Figures(grd, 1));
                    // The save dialog this opens is answered by onDialog, which writes
                    // inward.xlsx.
                    Ui.Click(form, "ribbonButton1");
                    form.Close();
                }, onDialog: Export.SaveAs(Path.Combine(dir, "inward.xlsx")));
                // Substring drops each exported row's first cell, up to and including the first
                // '|'.
                Assert.Equal(new[] { "InvNo|Mode|Transaction|Party|Amount|Transactions|Balance|Ref", "1|Credit|Purchase|Cash Customer()|944|0|944|Admin" },
                    Export.Rows(Path.Combine(dir, "inward.xlsx")).Select(r => r.Substring(r.IndexOf('|') + 1)));
                // The released toggle is kept as "0" in settings.ini.
                Assert.Equal("0", IniFileManager.IniReadValue(Environment.CurrentDirectory + "\\settings.ini", "Settings", "ShowAll"));
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void A_bank_payment_against_a_credit_invoice_posts_its_receipt_lowers_the_balance_and_is_listed()
        {
            PostedInvoices.Masters();
            PostedInvoices.Post(2, 1, DateTime.Today, 1, 100, (2, 1, 200));
            string[] payments = null;
            Ui.Run(() =>
            {
                var form = new TransactionReport(-1);
                form.Show();
                var grd = Ui.Field<C1FlexGrid>(form, "grd");
                grd.Row = RowOf(grd, 2);
                Handler(form, "grd_Click");
                // The click on the selected row offers the whole balance, 136, as the payment.
                Assert.Equal("136", form.txtcashrsvd.Text);
                form.txtcashrsvd.Text = "36";
                // Index 1 picks a bank payment, which later lists under UPI Bank.
                Ui.Field<ComboBox>(form, "cboPType").SelectedIndex = 1;
                Ui.Click(form, "btnSave");
                // Paying 36 raises Transactions from 100 to 136 and lowers Balance from 136 to
                // 100.
                Assert.Equal(new[] { 236.0, 136, 100 }, Figures(grd, 2));
                grd.Row = RowOf(grd, 2);
                // The double-click opens the invoice's payments as a modal form, which onDialog
                // reads into payments before Ui.Run closes it.
                Handler(form, "grd_DoubleClick");
                form.Close();
            }, onDialog: f =>
            {
                var g = Ui.Field<C1FlexGrid>(f, "grd");
                payments = Enumerable.Range(1, g.Rows.Count - 1).Select(r => g[r, "Account"] + " " + g[r, "Amount"]).OrderBy(s => s).ToArray();
            });
            Assert.Equal("Entry saved", Ui.Messages.Last());
            Assert.Equal(new[] { "Cash in Hand 100.00", "UPI Bank 36.00" }, payments);
            using (var db = new IMSEntities())
            {
                var receipt = db.fa_jh.Single(h => h.jv_type == 4);
                Assert.Equal(new object[] { 1, 2, 1, 10002, 36m }, new object[] { receipt.jv_no, receipt.ref_no, receipt.jv_refgroup, receipt.jv_ref, receipt.tot_dr });
                var lines = db.fa_jd.Where(d => d.jv_type == 4).OrderBy(d => d.sl_no).ToList().Select(d => $"{d.acc_code} {d.dr:0} {d.cr:0}");
                // Ordered by sl_no, the receipt credits 10007 first and then debits 10002, 36
                // each.
                Assert.Equal(new[] { "10007 0 36", "10002 36 0" }, lines);
            }
        }

        [Fact]
        public void A_double_click_on_an_empty_list_does_nothing()
        {
            Ui.Run(() =>
            {
                var form = new TransactionReport(-1);
                form.Show();
                // With no rows the handler must not throw, since Ui.Run would rethrow any error.
                Handler(form, "grd_DoubleClick");
                form.Close();
            });
        }

        [Fact]
        public void A_payment_above_the_balance_is_refused_and_the_balance_offered_again()
        {
            PostedInvoices.Masters();
            PostedInvoices.Post(2, 1, DateTime.Today, 1, 100, (2, 1, 200));
            Ui.Run(() =>
            {
                var form = new TransactionReport(-1);
                form.Show();
                var grd = Ui.Field<C1FlexGrid>(form, "grd");
                grd.Row = RowOf(grd, 2);
                Handler(form, "grd_Click");
                form.txtcashrsvd.Text = "200";
                // 200 is above the balance of 136, so the save is refused and the box is refilled
                // with 136.
                Ui.Click(form, "btnSave");
                Assert.Equal("136", form.txtcashrsvd.Text);
                form.Close();
            });
            Assert.Equal("Transaction Account greater than the Invoice Amount", Ui.Messages.Last());
            using (var db = new IMSEntities())
                Assert.Equal(new[] { 2, 7 }, db.fa_jh.Select(h => h.jv_type).OrderBy(t => t).ToArray());
        }
    }
}
