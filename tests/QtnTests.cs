/*
 * Tests the quotation screen end to end: saving with a picked client, terms and two grid lines,
 * reopening through Search to edit, declining then confirming a delete, per-company and per-year
 * numbering, and printing to PDF. Each dialog the screen opens is answered by a handler (Pick for
 * Search, Terms for the terms box), while Edit drives grid cells, so queued handlers must match
 * the order dialogs appear. Results are read back from QTN_MST and QTN_DET.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Core.Forms;
using nortatra.Data;
using nortatra.ims.Forms;
using Xunit;

namespace nortatra.Tests
{
    /// <summary>The quotation screen, opened as MainForm opens it.</summary>
    public class QtnTests : TestBase
    {
        public QtnTests()
        {
            PostedInvoices.Masters();
            using (var db = new IMSEntities())
            {
                db.ClientDetails.Add(new ClientDetail { COMPID = 1, ID = 2, PARTY_NAME = "Ravi Traders", ADDR = "12 Market Road", LOCATION = "Kochi", TimeStamp = DateTime.Now });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Builds a dialog handler that types the filter into the Search form's txtFind and calls
        /// its Pick.
        /// </summary>
        private static Action<Form> Pick(string text) => f =>
        {
            Ui.Field<TextBox>(f, "txtFind").Text = text;
            ((Search)f).Pick();
        };

        /// <summary>
        /// Walks the control tree depth first, each control before its children, so controls nested
        /// in panels are found too.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Answers the terms dialog: types into its text box, then clicks OK.</summary>
        private static Action<Form> Terms(string text) => f =>
        {
            // The first multiline text box found is taken as the terms field.
            All(f).OfType<TextBox>().First(t => t.Multiline).Text = text;
            All(f).OfType<Button>().First(b => b.Name == "btnOK").PerformClick();
        };

        /// <summary>
        /// With no text only editing is started, which on the item column brings up the item Search
        /// answered by the queued handler; with text, the value is committed by FinishEditing.
        /// </summary>
        private static void Edit(Qtn form, int row, string col, string text = null)
        {
            form.grd.StartEditing(row, form.grd.Cols[col].Index);
            if (text == null) return;
            form.grd.Editor.Text = text;
            form.grd.FinishEditing();
        }

        private static string[] Lines()
        {
            using (var db = new IMSEntities())
                return db.QTN_DET.OrderBy(d => d.SLNO).ToList().Select(d => $"{d.ID} {d.SLNO} {d.ItemID} {d.ItemDesc} {d.Qty} {d.Rate} {d.NetAmount}").ToArray();
        }

        [Fact]
        public void A_quotation_is_saved_with_two_lines_reopened_edited_and_deleted()
        {
            // Handlers in the order the dialogs open: client search, terms, then item search for
            // row 1 and for row 2; any other order gives a dialog the wrong handler.
            var answers = new Queue<Action<Form>>(new[] { Pick("ravi"), Terms("50% advance"), Pick("hinge"), Pick("lock") });
            Ui.Run(() =>
            {
                var form = new Qtn { VisualStyle = C1.Win.C1Ribbon.VisualStyle.Office2010Silver };
                form.Show();
                Assert.Equal(("Quotation", "1"), (form.Text, form.txtno.Text));
                form.btnclient.PerformClick();
                Assert.Equal(("12 Market Road", "Kochi"), (form.txtaddr.Text, form.txtlocation.Text));
                form.txtscope.Text = "Doors for the new block";
                form.txtwo.Text = "WO-17";
                form.btnTC.PerformClick();
                Edit(form, 1, "item");
                Edit(form, 1, "qty", "4");
                Edit(form, 1, "desc", "Brass, 4 inch");
                Edit(form, 2, "item");
                // Hinge 4 at 50 is 200 and Lock takes qty 1 at its rate of 200, so the net is 400
                // with nothing added for tax.
                Assert.Equal("400.00", form.txtnet.Text);
                Ui.Click(form, "btnSave");
                form.Close();
            }, onDialog: f => answers.Dequeue()(f));
            using (var db = new IMSEntities())
            {
                var q = db.QTN_MST.Single();
                Assert.Equal((1, Main.gs_Fiscal_Year, DateTime.Today, 2, "Ravi Traders", "12 Market Road", "Kochi", "Doors for the new block", "WO-17", "50% advance", 400d),
                    (q.ID, q.FISCAL, q.QTNDate, q.ClientID, q.ClientName, q.ClientAddress, q.ClientLocation, q.Scope, q.WorkOrderNo, q.TANDC, q.NetAmount));
            }
            Assert.Equal(new[] { "1 1 1 Brass, 4 inch 4 50 200", "1 2 2  1 200 200" }, Lines());

            Ui.Run(() =>
            {
                var form = new Qtn();
                form.Show();
                Ui.Click(form, "btnsearch");
                Assert.Equal(("1", "Ravi Traders", "WO-17", "400.00"), (form.txtno.Text, form.txtclient.Text, form.txtwo.Text, form.txtnet.Text));
                Assert.Equal(new[] { "Hinge Brass, 4 inch 4 200", "Lock  1 200" }, new[] { 1, 2 }.Select(r => $"{form.grd[r, "item"]} {form.grd[r, "desc"]} {form.grd[r, "qty"]} {form.grd[r, "amount"]}"));
                Edit(form, 2, "qty", "3");
                Edit(form, 1, "rate", "55");
                // Saving a reopened quotation keeps number 1 rather than taking a new one.
                Ui.Click(form, "btnSave");
                Assert.Equal("1", form.txtno.Text);
                // DialogResult.No declines the delete, so the quotation and its number stay.
                Ui.Click(form, "btnDel");
                Assert.Equal("1", form.txtno.Text);
                form.Close();
            }, DialogResult.No, Pick("ravi"));
            using (var db = new IMSEntities())
                Assert.Equal(820d, db.QTN_MST.Single().NetAmount);
            Assert.Equal(new[] { "1 1 1 Brass, 4 inch 4 55 220", "1 2 2  3 200 600" }, Lines());

            Ui.Run(() =>
            {
                var form = new Qtn();
                form.Show();
                Ui.Click(form, "btnsearch");
                // This time DialogResult.Yes confirms, and both the header and its lines are
                // removed.
                Ui.Click(form, "btnDel");
                form.Close();
            }, DialogResult.Yes, Pick("ravi"));
            using (var db = new IMSEntities())
                Assert.False(db.QTN_MST.Any() || db.QTN_DET.Any());
        }

        [Fact]
        public void Numbers_run_per_company_and_fiscal_year_and_a_retyped_client_is_not_the_picked_one()
        {
            using (var db = new IMSEntities())
            {
                // Company 1 already has number 2 this fiscal year; its number 7 from another year
                // and company 2's number 9 must not count, so the next number is 3.
                db.QTN_MST.Add(new QTN_MST { COMPID = 1, ID = 2, FISCAL = Main.gs_Fiscal_Year, ClientName = "A" });
                db.QTN_MST.Add(new QTN_MST { COMPID = 1, ID = 7, FISCAL = "2019-20", ClientName = "B" });
                db.QTN_MST.Add(new QTN_MST { COMPID = 2, ID = 9, FISCAL = Main.gs_Fiscal_Year, ClientName = "C" });
                db.SaveChanges();
            }
            var answers = new Queue<Action<Form>>(new[] { Pick("ravi"), Pick("lock") });
            Ui.Run(() =>
            {
                var form = new Qtn();
                form.Show();
                Assert.Equal("3", form.txtno.Text);
                form.btnclient.PerformClick();
                // Retyping the name after picking a client leaves ClientID null on save.
                form.txtclient.Text = "Ravi & Sons";
                // Saving with no lines is refused with "Add the items"; the check after the run
                // expects that to be the last message recorded.
                Ui.Click(form, "btnSave");
                Edit(form, 1, "item");
                Ui.Click(form, "btnSave");
                form.Close();
            }, onDialog: f => answers.Dequeue()(f));
            Assert.Equal("Add the items", Ui.Messages.Last());
            using (var db = new IMSEntities())
            {
                var q = db.QTN_MST.Single(d => d.ClientName == "Ravi & Sons");
                Assert.Equal((1, 3, Main.gs_Fiscal_Year, (int?)null), (q.COMPID, q.ID, q.FISCAL, q.ClientID));
            }
        }

        [Fact]
        public void A_quotation_prints_with_the_company_its_lines_terms_and_colour_scheme()
        {
            using (var db = new IMSEntities())
            {
                db.QTN_MST.Add(new QTN_MST { COMPID = 1, ID = 1, FISCAL = Main.gs_Fiscal_Year, QTNDate = DateTime.Today, ClientName = "Ravi Traders", Scope = "Door fittings", TANDC = "Valid for 30 days", NetAmount = 400 });
                db.QTN_DET.Add(new QTN_DET { COMPID = 1, ID = 1, FISCAL = Main.gs_Fiscal_Year, SLNO = 1, ItemID = 2, ItemDesc = "Steel lock", Qty = 2, Rate = 200, NetAmount = 400 });
                db.SaveChanges();
            }
            // The scheme colour is expected to appear as its hex code in the printed text.
            Main.Props.QuotationColorScheme = ColorTranslator.FromHtml("#1F4E79");
            string pdf = Path.Combine(Path.GetTempPath(), "quotation.pdf");
            Ui.Run(() =>
            {
                var form = new Qtn();
                form.Show();
                Ui.Click(form, "btnsearch");
                Ui.Click(form, "btnPrint");
                // Print opens a viewReport form, which is exported to PDF and closed before the
                // screen itself.
                var report = Application.OpenForms.OfType<viewReport>().Single();
                report.ExportPdf(pdf);
                report.Close();
                form.Close();
            }, onDialog: Pick("ravi"));
            // pdftotext with -layout and output "-" writes the PDF's text to standard output,
            // which is read to the end before waiting so the process cannot stall on a full pipe.
            var p = Process.Start(new ProcessStartInfo("pdftotext", $"-layout \"{pdf}\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // The title joins the fiscal year and the number with an underscore, and the product
            // name Lock is printed alongside the stored description.
            foreach (string s in new[] { "Quotation " + Main.gs_Fiscal_Year + "_1", "#1F4E79", "Valid for 30 days", "Nortatra", "Ravi Traders", "Door fittings", "Lock", "Steel lock" })
                Assert.Contains(s, text);
        }
    }
}
