/*
 * Posts two current purchase invoices and one from an earlier year, then drives the label screen:
 * it lists the current invoices newest first, loads the lines of the ticked invoice with each
 * line's UNQID as its bar code, and on print hands the report one table row per label.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using nortatra.Core.Forms;
using nortatra.Data;
using nortatra.ims.Forms.POS;
using Xunit;

namespace nortatra.Tests
{
    public class BarCodeTests : TestBase
    {
        [Fact]
        public void Labels_are_printed_for_the_ticked_items_of_the_ticked_invoices_quantity_each()
        {
            PostedInvoices.Masters();
            // PUR001, dated yesterday, holds Hinge ×2 and Lock ×1; the expected bar codes assume
            // these lines get consecutive UNQIDs, Hinge first.
            PostedInvoices.Post(1, 2, DateTime.Today.AddDays(-1), 0, 0, (1, 2, 40), (2, 1, 150));
            PostedInvoices.Post(2, 2, DateTime.Today, 0, 0, (2, 5, 150));
            // A purchase of an earlier year is not listed.
            using (var db = new IMSEntities())
            {
                db.InvoiceMasters.Add(new InvoiceMaster { COMPID = 1, ID = 3, InvTypeID = 2, FISCAL = "2019-20", InvDate = DateTime.Today.AddYears(-6), NetAmount = 1 });
                db.SaveChanges();
            }
            long hinge;
            using (var db = new IMSEntities()) hinge = db.InvoiceDetails.Single(d => d.ID == 1 && d.ItemID == 1).UNQID;
            DataTable labels = null;
            Ui.Run(() =>
            {
                var form = new BarCode();
                form.Show();
                var grd = Ui.Field<C1FlexGrid>(form, "grd");
                // Row 0 is the header, so data rows start at 1; PUR002 above PUR001 means the
                // newer invoice comes first.
                Assert.Equal(new[] { "PUR002", "PUR001" }, Enumerable.Range(1, grd.Rows.Count - 1).Select(r => (string)grd[r, "INVNO"]));
                // StartEditing on the Chk cell ticks row 2, PUR001, whose lines are then loaded.
                grd.StartEditing(2, grd.Cols["Chk"].Index);
                Ui.Click(form, "btnSave1");
                var items = Ui.Field<C1FlexGrid>(form, "grdBCItems");
                Assert.Equal(new[] { "Hinge 2 " + hinge, "Lock 1 " + (hinge + 1) }, Enumerable.Range(1, items.Rows.Count - 1).Select(r => $"{items[r, "ProductName"]} {items[r, "Qty"]} {items[r, "BarCode"]}"));
                items.StartEditing(1, items.Cols["Qty"].Index);
                items.Editor.Text = "3";
                items.FinishEditing();
                // Toggling the Lock row's tick drops it, so only Hinge labels (quantity 3) are
                // expected.
                items.StartEditing(2, items.Cols["chk"].Index);
                Ui.Click(form, "btnPrint");
                var report = Application.OpenForms.OfType<viewReport>().Single();
                var source = report.Report.DataSources.Single();
                // The report's table sits in a non-public Value property and is kept for the
                // asserts after Ui.Run.
                labels = (DataTable)source.GetType().GetProperty("Value", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(source);
                report.Close();
                form.Close();
            });
            // Three Hinge labels fill columns 1 to 3 of row 1, with the bar code between
            // asterisks.
            Assert.Equal(new[] { "1 1 Hinge *" + hinge + "*", "1 2 Hinge *" + hinge + "*", "1 3 Hinge *" + hinge + "*" },
                labels.Rows.Cast<DataRow>().Select(r => $"{r["RowGroup"]} {r["ColumnGroup"]} {r["ProductName"]} {r["BarCode"]}"));
        }
    }
}
