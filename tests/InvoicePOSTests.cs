/*
 * Drives the point-of-sale invoice form end to end against the rows the constructor seeds. Each
 * test builds an InvoicePOS, types into its grid through Edit and presses its tiles. The pay mode,
 * party, search and other popups are answered by a handler given to Ui.Run, and the stored rows
 * are then read back through IMSEntities. Helpers such as Purchase and SaveCashSale write the rows
 * a test starts from, and AssertBalanced checks the journals. Several tests change Main.Props or
 * Main.gs_Licence_Status before opening the form, since the form reads these shared statics when
 * it saves.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Tile;
using nortatra.Core.Class;
using nortatra.Data;
using nortatra.ims.Forms;
using nortatra.ims.Forms.POS;
using Xunit;

namespace nortatra.Tests
{
    public class InvoicePOSTests : TestBase
    {
        /// <summary>
        /// Every test starts from the same seed. It holds tax 1 at 18%, split 9 and 9, with its own
        /// account 10008, plus unit 1 and type 1. Product 1 has rate 105 and a barcode, and client
        /// 2 has account 10009 under Main.gs_cmbSDebtors. The expected ids, codes and amounts below
        /// follow from these rows, so a change here changes them too.
        /// </summary>
        public InvoicePOSTests()
        {
            // Tea 105 at GST 18% (its own ledger account), one unit, client Ravi with his account.
            using (var db = new IMSEntities())
            {
                db.fa_coa.Add(new fa_coa { COMPID = 1, ACC_CODE = 10008, ACC_NAME = "GST 18%", Parent_code = 1018, Started_on = DateTime.Today });
                db.fa_coa.Add(new fa_coa { COMPID = 1, ACC_CODE = 10009, ACC_NAME = "Ravi", Parent_code = Main.gs_cmbSDebtors, Started_on = DateTime.Today });
                db.TaxMasters.Add(new TaxMaster { COMPID = 1, ID = 1, TaxName = "GST18", TaxValue = 18, CGST = 9, SGST = 9, IGST = 0, Acc_CODE = 10008 });
                db.UnitMasters.Add(new UnitMaster { COMPID = 1, ID = 1, UnitName = "Nos" });
                db.ProductTypes.Add(new ProductType { COMPID = 1, ID = 1, TypeName = "Goods" });
                db.ProductMasters.Add(new ProductMaster { COMPID = 1, ID = 1, ProductName = "Tea", Rate = 105, TaxID = 1, UnitID = 1, TypeID = 1, HSNCODE = "0902", BarCode = "8901234567890" });
                db.ClientDetails.Add(new ClientDetail { COMPID = 1, ID = 2, PARTY_NAME = "Ravi", MOB = "98470", EMAIL = "ravi@example.com", Acc_Code = 10009, TimeStamp = DateTime.Now });
                db.SaveChanges();
            }
            // NoAction keeps a save from printing or previewing, and the tests that need either
            // set their own value. The licence flag lifts the five-invoice limit, which the last
            // test checks with the flag off.
            Main.Props.DefaultActionAfterSave = DefultAction.NoAction;
            Main.gs_Licence_Status = true;
        }

        /// <summary>
        /// The argument is the invoice type: 1 opens a sale and 2 a purchase, as the saved
        /// InvTypeID shows. The form is shown so its controls are live before a test types into
        /// them.
        /// </summary>
        static InvoicePOS Open(int invType)
        {
            var f = new InvoicePOS(invType);
            f.Show();
            return f;
        }

        /// <summary>
        /// Opens the cell editor, puts the text in and commits it, so the form handles the value as
        /// typed input. This is how a code, quantity, rate or total reaches the form's lookups and
        /// sums.
        /// </summary>
        static void Edit(InvoicePOS f, int row, string col, string text)
        {
            C1FlexGrid grd = Grid(f);
            grd.StartEditing(row, grd.Cols[col].Index);
            grd.Editor.Text = text;
            grd.FinishEditing();
        }

        /// <summary>
        /// Fetches the form's field named grd through Ui.Field; cells are then read by row and
        /// column name.
        /// </summary>
        static C1FlexGrid Grid(InvoicePOS f) => Ui.Field<C1FlexGrid>(f, "grd");

        /// <summary>
        /// Clicks one of the form's tiles by its field name, for example btnActSave, btnActSearch
        /// or btnActdel.
        /// </summary>
        static void Tile(InvoicePOS f, string name) => Ui.Field<Tile>(f, name).PerformClick();

        // Answers the save's dialogs: the pay mode button, the party popup's button, then others.
        static Action<Form> Answers(string pay = "btnCashpay", string party = "btnSkip", Action<Form> other = null) => f =>
        {
            // Dialogs are matched by type. The pay button defaults to btnCashpay and the party
            // button to btnSkip. Any other form goes to other, or is left alone when other is
            // null.
            if (f is InvoicePOSPaymodePopUP) Ui.Field<Button>(f, pay).PerformClick();
            else if (f is InvoicePOSPartyPopUP) Ui.Field<Button>(f, party).PerformClick();
            else other?.Invoke(f);
        };

        // A cash sale of one Tea, saved through the form (bill 1 on a new database).
        static void SaveCashSale()
        {
            // Code 1 adds one line at 105 plus 18%, that is 123.90. The default answers pay in
            // cash and skip the party, so the save needs no other input.
            Ui.Run(() =>
            {
                var f = Open(1);
                Edit(f, 1, "code", "1");
                Tile(f, "btnActSave");
                f.Close();
            }, onDialog: Answers());
        }

        // Opens the sales form with the newest bill (1) found through Search, runs the action on it and closes.
        static void Reopen(Action<InvoicePOS> action, DialogResult answer = DialogResult.OK, Action<Form> other = null, string bill = "1")
        {
            // The Search tile opens the Search dialog, and the handler picks in it. The picked
            // bill number sits in txtBillno.Tag, which is asserted before the action runs. answer
            // goes to Ui.Run with the handler, so a delete can be confirmed with Yes. other
            // receives any dialog that is neither Search nor a save popup.
            Ui.Run(() =>
            {
                var f = Open(1);
                Tile(f, "btnActSearch");
                Assert.Equal(bill, f.txtBillno.Tag);
                action(f);
                f.Close();
            }, answer, Answers(other: d => { if (d is Search s) s.Pick(); else other?.Invoke(d); }));
        }

        // A purchase line of Tea (qty 5 at 80) whose selling rate is 120.
        static void Purchase()
        {
            // Writes the purchase straight to the tables rather than through the form: invoice 1
            // of type 2 with net 472, that is 5 × 80 = 400 plus 72 of tax at 18%. The line's sRate
            // of 120 is the batch rate a later sale takes when stock is checked. Its quantity of 5
            // is the stock a sale may not exceed.
            using (var db = new IMSEntities())
            {
                db.InvoiceMasters.Add(new InvoiceMaster { COMPID = 1, ID = 1, InvTypeID = 2, FISCAL = Main.gs_Fiscal_Year, InvDate = DateTime.Now, NetAmount = 472 });
                db.InvoiceDetails.Add(new InvoiceDetail { COMPID = 1, ID = 1, InvTypeID = 2, FISCAL = Main.gs_Fiscal_Year, SLNO = 1, ItemID = 1, Qty = 5, Rate = 80, sRate = 120, TaxID = 1 });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Collects the journal lines of one voucher type whose header's ref_no is the bill number,
        /// treating a null dr or cr as 0. NotEmpty comes first because two empty sums are equal,
        /// and a missing journal would otherwise pass as balanced.
        /// </summary>
        static void AssertBalanced(IMSEntities db, int jvType, int refNo)
        {
            var lines = db.fa_jd.Where(d => d.jv_type == jvType && d.fa_jh.ref_no == refNo).ToList();
            Assert.NotEmpty(lines);
            Assert.Equal(lines.Sum(d => d.dr ?? 0), lines.Sum(d => d.cr ?? 0));
        }

        [Fact]
        public void A_cash_sale_saves_the_invoice_its_line_and_a_balanced_journal()
        {
            Ui.Run(() =>
            {
                var f = Open(1);
                // A fresh form proposes bill 1, and after the save it moves on to 2, while the
                // stored invoice keeps number 1.
                Assert.Equal("1", f.txtBillno.Text);
                Edit(f, 1, "code", "1");
                Assert.Equal("Tea", Grid(f)[1, "item"]);
                Assert.Equal(123.9, Convert.ToDouble(Grid(f)[1, "totAmt"]), 2);
                Tile(f, "btnActSave");
                Assert.Equal("2", f.txtBillno.Text);
                f.Close();
            }, onDialog: Answers());
            // Worked sum: 105 plus 18% is 123.90, rounded to 124 with a round-off of 0.10. The
            // voucher of type 7 debits cash 124. It credits account 10005 with 105, tax account
            // 10008 with 18.9 and the round-off account with 0.1, and 105 + 18.9 + 0.1 = 124
            // balances.
            using (var db = new IMSEntities())
            {
                var inv = db.InvoiceMasters.Single();
                // The cash pay button stores PayMode 0 and puts the cash-in-hand account in Type.
                Assert.Equal(0, inv.PayMode);
                Assert.Equal(Main.gs_cmbCash_InHand, inv.Type);
                Assert.Equal(123.9, inv.NetAmount.Value, 2);
                Assert.Equal(0.1, inv.RoundOff.Value, 2);
                var line = db.InvoiceDetails.Single();
                Assert.Equal(1, line.ItemID);
                Assert.Equal(105, line.Rate);
                AssertBalanced(db, 7, 1);
                var jd = db.fa_jd.Where(d => d.jv_type == 7).ToList();
                Assert.Equal(124m, jd.Single(d => d.acc_code == Main.gs_cmbCash_InHand).dr);
                Assert.Equal(105m, jd.Single(d => d.acc_code == 10005).cr);
                Assert.Equal(18.9m, jd.Single(d => d.acc_code == 10008).cr);
                Assert.Equal(0.1m, jd.Single(d => d.acc_code == Main.gs_cmbRoundOff).cr);
            }
        }

        [Fact]
        public void A_credit_sale_posts_to_the_picked_client_and_books_the_part_payment()
        {
            // Quantity 2 makes 2 × 123.90 = 247.80, rounded to 248. The journal debits that to the
            // client's account 10009 instead of cash. btnCust opens Search, and the handler types
            // the find text there and picks client 2.
            Ui.Run(() =>
            {
                var f = Open(1);
                Edit(f, 1, "code", "1");
                Edit(f, 1, "qty", "2");
                Ui.Field<Button>(f, "btnCust").PerformClick();
                Assert.Equal("2", f.txtCust.Tag);
                Tile(f, "btnActSave");
                f.Close();
            }, onDialog: Answers("btnCreditpay", other: d =>
            {
                // After the credit pay button, the pay data popup takes 100 as the amount paid
                // now.
                if (d is Search s) { Ui.Field<TextBox>(d, "txtFind").Text = "ravi"; s.Pick(); }
                else if (d is InvoicePOSpayDataPopUP) { Ui.Field<TextBox>(d, "txtAmount").Text = "100"; Ui.Field<Button>(d, "btnOK").PerformClick(); }
            }));
            // The client count staying at 2 shows the pick added no client. The 100 paid is booked
            // as a separate Customer_Receipt voucher that credits the client and debits cash.
            using (var db = new IMSEntities())
            {
                Assert.Equal(2, db.ClientDetails.Count());
                var inv = db.InvoiceMasters.Single();
                Assert.Equal(1, inv.PayMode);
                Assert.Equal(2, inv.ClientID);
                Assert.Equal(100, inv.CashReceived);
                AssertBalanced(db, 7, 1);
                Assert.Equal(248m, db.fa_jd.Single(d => d.jv_type == 7 && d.acc_code == 10009).dr);
                var receipt = db.fa_jd.Where(d => d.jv_type == (int)nortatra.Core.Class.Support.JV_Types.Customer_Receipt).ToList();
                Assert.Equal(100m, receipt.Single(d => d.acc_code == 10009).cr);
                Assert.Equal(100m, receipt.Single(d => d.acc_code == Main.gs_cmbCash_InHand).dr);
            }
        }

        [Fact]
        public void A_purchase_keeps_its_other_info_and_posts_the_mirror_journal()
        {
            // Type 2 posts voucher type 8, the sale's mirror. It credits cash with 80 plus 18%,
            // that is 94.4, and debits account 10006 with the rate of 80.
            Ui.Run(() =>
            {
                var f = Open(2);
                Edit(f, 1, "code", "1");
                Edit(f, 1, "rate", "80");
                Tile(f, "btnActSave");
                f.Close();
            }, onDialog: Answers(other: d =>
            {
                // The OtherInfo popup's three boxes are filled here and must come back in
                // PurInvNo, PurPONo and PurOtherInfo.
                if (d is InvoicePOSOtherInfo o) { o.txtpurInvoNo.Text = "S-77"; o.txtPONo.Text = "PO-5"; o.txtOtherInfo.Text = "by van"; }
            }));
            using (var db = new IMSEntities())
            {
                var inv = db.InvoiceMasters.Single();
                Assert.Equal(2, inv.InvTypeID);
                Assert.Equal("S-77", inv.PurInvNo);
                Assert.Equal("PO-5", inv.PurPONo);
                Assert.Equal("by van", inv.PurOtherInfo);
                // The selling rate the form stores for the line is pinned at 115.5.
                Assert.Equal(115.5, db.InvoiceDetails.Single().sRate.Value, 2);
                AssertBalanced(db, 8, 1);
                Assert.Equal(94.4m, db.fa_jd.Single(d => d.jv_type == 8 && d.acc_code == Main.gs_cmbCash_InHand).cr);
                Assert.Equal(80m, db.fa_jd.Single(d => d.jv_type == 8 && d.acc_code == 10006).dr);
            }
        }

        [Fact]
        public void A_barcode_or_an_earlier_lines_label_number_adds_the_item()
        {
            Purchase();
            using (var db = new IMSEntities())
                db.Database.ExecuteSqlCommand("UPDATE dbo.InvoiceDetails SET UNQID = 3000000001");
            Ui.Run(() =>
            {
                var f = Open(1);
                Edit(f, 1, "code", "8901234567890");
                Edit(f, 2, "code", "3000000001");
                // Both rows end with code 1 and item Tea, so either input is replaced by the
                // product's own code.
                Assert.Equal(new object[] { "1", "Tea", "1", "Tea" }, new[] { Grid(f)[1, "code"], Grid(f)[1, "item"], Grid(f)[2, "code"], Grid(f)[2, "item"] });
                f.Close();
            });
        }

        [Fact]
        public void With_stock_check_a_sale_takes_the_batch_rate_and_a_line_beyond_the_stock_counts_nothing()
        {
            // With StockCheck on, the first line takes the batch's selling rate 120 rather than
            // the master rate 105, so its total is 120 × 1.18 = 141.60.
            Main.Props.StockCheck = Answer.Yes;
            Purchase();
            // Cleared before the run so only this run's messages are compared.
            Ui.Messages.Clear();
            Ui.Run(() =>
            {
                var f = Open(1);
                Edit(f, 1, "code", "1");
                Assert.Equal(120.0, Grid(f)[1, "rate"]);
                // Row 2 asks for 6 against a stock of 5. The form reports the shortage once and
                // zeroes that line's quantity and total, so the net stays at 141.60.
                Edit(f, 2, "code", "1");
                Edit(f, 2, "qty", "6");
                Assert.Equal(new object[] { 0.0, 0.0 }, new[] { Grid(f)[2, "qty"], Grid(f)[2, "totAmt"] });
                Assert.Equal("141.60", f.txtTotnetamt.Text);
                Tile(f, "btnActSave");
                f.Close();
            }, onDialog: Answers());
            Assert.Equal(new[] { "No stock available" }, Ui.Messages);
            using (var db = new IMSEntities())
            {
                // InvTypeID 1 picks the sale out from beside the seeded purchase.
                Assert.Equal(141.6, db.InvoiceMasters.Single(i => i.InvTypeID == 1).NetAmount.Value, 2);
                AssertBalanced(db, 7, 1);
            }
        }

        [Fact]
        public void A_line_found_by_name_takes_the_master_rate_when_the_default_rate_is_set_as_a_code_does()
        {
            // With UseDefaultItemRate on, both the line added by code and the one found by name
            // take the master rate 105, not the batch's 120.
            Main.Props.UseDefaultItemRate = Answer.Yes;
            Purchase();
            Ui.Run(() =>
            {
                var f = Open(1);
                Edit(f, 1, "code", "1");
                // The text tea is not a code, so the form opens Search with it as the find text;
                // the handler checks that text before picking.
                Edit(f, 2, "code", "tea");
                Assert.Equal(new object[] { "Tea", 105.0, "Tea", 105.0 }, new[] { Grid(f)[1, "item"], Grid(f)[1, "rate"], Grid(f)[2, "item"], Grid(f)[2, "rate"] });
                // 247.80 less a discount of 10 plus the round-off of 0.20.
                Ui.Field<TextBox>(f, "txtdisc").Text = "10";
                Assert.Equal(string.Format("{0:c}", 238.0), f.lblNetAmt.Text);
                f.Close();
            }, onDialog: d => { Assert.Equal("tea", Ui.Field<TextBox>(d, "txtFind").Text); ((Search)d).Pick(); });
        }

        [Fact]
        public void The_new_client_button_takes_the_client_saved_in_the_dialog_and_none_when_it_is_closed()
        {
            // The handler counts Party dialogs in parties. The first call ends with no client, so
            // Tag stays null. The second saves a new client, and the form takes it with code 3,
            // after the seeded client 2.
            int parties = 0;
            Ui.Run(() =>
            {
                var f = Open(1);
                // As the party popup's New button calls it.
                f.btnselect_Click_1(null, EventArgs.Empty);
                Assert.Null(f.txtCust.Tag);
                f.btnselect_Click_1(null, EventArgs.Empty);
                Assert.Equal(new object[] { "3", "Anu  " }, new[] { f.txtCust.Tag, f.txtCust.Text });
                f.Close();
            }, onDialog: d =>
            {
                // The first Party dialog returns at once without saving, and any dialog that is
                // not a Party is ignored.
                if (!(d is Party) || ++parties == 1) return;
                ((Party)d).txtname.Text = "Anu";
                Ui.Click(d, "btnSave");
            });
        }

        [Fact]
        public void A_total_typed_on_a_tax_free_line_is_all_taxable_whatever_the_cess()
        {
            // Product 2 rides on a 0% tax. The cess of 1% is set before the line is added, yet a
            // typed total of 100 must leave the taxable amount gamt at 100, to two places.
            using (var db = new IMSEntities())
            {
                db.TaxMasters.Add(new TaxMaster { COMPID = 1, ID = 2, TaxName = "Nil", TaxValue = 0, CGST = 0, SGST = 0, IGST = 0, Acc_CODE = 10008 });
                db.ProductMasters.Add(new ProductMaster { COMPID = 1, ID = 2, ProductName = "Rice", Rate = 50, TaxID = 2, UnitID = 1, TypeID = 1 });
                db.SaveChanges();
            }
            Ui.Run(() =>
            {
                var f = Open(1);
                Ui.Field<TextBox>(f, "txtcessper").Text = "1";
                Edit(f, 1, "code", "2");
                Edit(f, 1, "totAmt", "100");
                Assert.Equal(100.0, Convert.ToDouble(Grid(f)[1, "gamt"]), 2);
                f.Close();
            });
        }

        [Fact]
        public void A_reopened_invoice_saved_again_replaces_its_lines_and_journal()
        {
            // Saving the reopened bill again must leave one line with quantity 2 and one type 7
            // voucher header. So the old line and journal are replaced, not added. The cash debit
            // becomes 248, twice 123.90 rounded.
            SaveCashSale();
            Reopen(f =>
            {
                Assert.Equal(1.0, Grid(f)[1, "qty"]);
                Edit(f, 1, "qty", "2");
                Tile(f, "btnActSave");
            });
            using (var db = new IMSEntities())
            {
                Assert.Equal(2, db.InvoiceDetails.Single().Qty);
                Assert.Equal(1, db.fa_jh.Count(d => d.jv_type == 7));
                AssertBalanced(db, 7, 1);
                Assert.Equal(248m, db.fa_jd.Single(d => d.jv_type == 7 && d.acc_code == Main.gs_cmbCash_InHand).dr);
            }
        }

        [Fact]
        public void A_searched_invoice_whose_product_lost_its_unit_is_not_loaded_silently()
        {
            // With every product's UnitID cleared, reopening bill 1 must raise exactly one
            // message; the empty action only opens and closes the form.
            SaveCashSale();
            using (var db = new IMSEntities())
                db.Database.ExecuteSqlCommand("UPDATE dbo.ProductMasters SET UnitID = NULL");
            Ui.Messages.Clear();
            Reopen(f => { });
            Assert.Single(Ui.Messages);
        }

        [Fact]
        public void A_bill_numbered_above_32767_is_previewed_after_its_save_and_saved_again()
        {
            // Seeding invoice 39999 makes the next sale bill 40000, above 32767, the largest
            // 16-bit signed value.
            using (var db = new IMSEntities())
            {
                db.InvoiceMasters.Add(new InvoiceMaster { COMPID = 1, ID = 39999, InvTypeID = 1, FISCAL = Main.gs_Fiscal_Year, InvDate = DateTime.Now, PayMode = 0, NetAmount = 1, RoundOff = 0 });
                db.SaveChanges();
            }
            // PrintPreview opens a viewReport after the save, titled with the fiscal year and
            // INV40000. The second Ui.Run finds that window and closes it.
            Main.Props.DefaultActionAfterSave = DefultAction.PrintPreview;
            Ui.Messages.Clear();
            SaveCashSale();
            Ui.Run(() =>
            {
                var report = Application.OpenForms.OfType<nortatra.Core.Forms.viewReport>().Single();
                Assert.Equal(Main.gs_Fiscal_Year + "_INV40000", report.Text);
                report.Close();
            });
            // Reset before the reopen so the second save opens no preview. That save must then
            // raise no message and store quantity 2 on bill 40000's line.
            Main.Props.DefaultActionAfterSave = DefultAction.NoAction;
            Reopen(f =>
            {
                Edit(f, 1, "qty", "2");
                Tile(f, "btnActSave");
            }, bill: "40000");
            Assert.Empty(Ui.Messages);
            using (var db = new IMSEntities())
                Assert.Equal(2, db.InvoiceDetails.Single(d => d.ID == 40000).Qty);
        }

        [Fact]
        public void Delete_removes_the_invoice_its_lines_and_its_journal()
        {
            // Yes confirms the delete. The invoice, its line and every journal line go, so all
            // three counts are 0.
            SaveCashSale();
            Reopen(f => Tile(f, "btnActdel"), DialogResult.Yes);
            using (var db = new IMSEntities())
                Assert.Equal(new[] { 0, 0, 0 }, new[] { db.InvoiceMasters.Count(), db.InvoiceDetails.Count(), db.fa_jd.Count() });
        }

        [Fact]
        public void Cancel_by_key_5_in_the_pay_mode_popup_saves_nothing()
        {
            // The pay mode popup must be the only dialog shown. Its private KeyDown handler is
            // called through reflection with D5, as a key press there would, and afterwards no
            // invoice is stored.
            Ui.Run(() =>
            {
                var f = Open(1);
                Edit(f, 1, "code", "1");
                Tile(f, "btnActSave");
                f.Close();
            }, onDialog: d =>
            {
                Assert.IsType<InvoicePOSPaymodePopUP>(d);
                typeof(InvoicePOSPaymodePopUP).GetMethod("InvoicePOSPaymodePopUP_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { d, new KeyEventArgs(Keys.D5) });
            });
            using (var db = new IMSEntities())
                Assert.Equal(0, db.InvoiceMasters.Count());
        }

        [Fact]
        public void A_save_with_print_after_save_prints_the_copies_to_the_default_printer()
        {
            // Print with one copy sends the bill to the default printer, which is expected to
            // write into the PDF folder under the user profile. Files already there are noted so
            // only a new one counts.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            var before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            Main.Props.DefaultActionAfterSave = DefultAction.Print;
            Main.Props.NoofPrints = 1;
            SaveCashSale();
            string pdf = null;
            // Polls every 500 ms up to 60 times, about 30 seconds, for the new file. A further
            // second passes before its first four characters must read %PDF.
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                System.Threading.Thread.Sleep(500);
                pdf = Directory.GetFiles(folder).Except(before).FirstOrDefault();
            }
            Assert.NotNull(pdf);
            System.Threading.Thread.Sleep(1000);
            Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
        }

        [Fact]
        public void Share_mails_the_invoice_pdf_to_the_mail_server()
        {
            // MailReceiver.exe runs under mono on the port from the SMTPPort app setting, with a
            // fresh temp folder where the mail is expected as the single .eml file.
            string folder = Path.Combine(Path.GetTempPath(), "nortatra-mail-" + Guid.NewGuid().ToString("N"));
            string receiver = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MailReceiver.exe");
            using (var server = Process.Start(new ProcessStartInfo("mono", $"\"{receiver}\" {ConfigurationManager.AppSettings["SMTPPort"]} \"{folder}\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    // Reading its first output line waits until the receiver is up. The sender's
                    // mail and password are then set in Main.Props before any mail is sent.
                    server.StandardOutput.ReadLine();
                    Main.Props.Email = "shop@example.com";
                    Main.Props.Password = "secret";
                    SaveCashSale();
                    Ui.Messages.Clear();
                    // Share is reached from the reopened bill 1. The mail must name the typed
                    // receiver, carry the subject Invoice and attach the file named by the fiscal
                    // year and INV1.pdf.
                    Reopen(f =>
                    {
                        Tile(f, "btnActShare");
                        var share = Application.OpenForms.OfType<nortatra.Core.Forms.Share>().Single();
                        share.txtTo.Text = "ravi@example.com";
                        Ui.Field<Button>(share, "btnSend").PerformClick();
                    });
                    Assert.Equal(new[] { "Mail sent" }, Ui.Messages);
                    string mail = File.ReadAllText(Directory.GetFiles(folder, "*.eml").Single());
                    Assert.Contains("To: ravi@example.com", mail);
                    Assert.Contains("Subject: Invoice", mail);
                    Assert.Contains(Main.gs_Fiscal_Year + "_INV1.pdf", mail);
                }
                finally
                {
                    // Killed in finally so a failed assertion leaves no receiver running.
                    server.Kill();
                }
            }
        }

        [Fact]
        public void Unregistered_a_sixth_invoice_is_refused_and_registered_it_is_saved()
        {
            // Five stored sales reach the limit. With the licence flag off, the sixth save is
            // refused with that single message. With the flag on again, the same save stores
            // invoice 6.
            using (var db = new IMSEntities())
            {
                for (int id = 1; id <= 5; id++)
                    db.InvoiceMasters.Add(new InvoiceMaster { COMPID = 1, ID = id, InvTypeID = 1, FISCAL = Main.gs_Fiscal_Year, InvDate = DateTime.Now, NetAmount = 1 });
                db.SaveChanges();
            }
            Main.gs_Licence_Status = false;
            Ui.Messages.Clear();
            SaveCashSale();
            Assert.Equal(new[] { "Unregistered version only allow 5 invoices. Contact vendor for a valid licence" }, Ui.Messages);
            Main.gs_Licence_Status = true;
            SaveCashSale();
            using (var db = new IMSEntities())
                Assert.Equal(6, db.InvoiceMasters.Max(d => d.ID));
        }
    }
}
