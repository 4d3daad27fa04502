/*
 * Checks the inward, outward and stock registers against one set of posted data: the constructor
 * seeds a purchase and two sales through PostedInvoices, and each test opens the screen, reads its
 * grid and compares the rows. Register's typ picks the screen: 1 inward, -1 outward, 0 stock.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using nortatra.ims.Forms;
using Xunit;

namespace nortatra.Tests
{
    public class ProductRegisterTests : TestBase
    {
        public ProductRegisterTests()
        {
            PostedInvoices.Masters();
            // Purchase 1 five days back (Hinge 10 at 40, Lock 3 at 150), sale 1 two days back
            // (Hinge 4), and credit sale 2 today (Hinge 1, Lock 2) with nothing received, so it
            // gets no settlement voucher.
            PostedInvoices.Post(1, 2, DateTime.Today.AddDays(-5), 0, 0, (1, 10, 40), (2, 3, 150));
            PostedInvoices.Post(1, 1, DateTime.Today.AddDays(-2), 0, 0, (1, 4, 50));
            PostedInvoices.Post(2, 1, DateTime.Today, 1, 0, (1, 1, 50), (2, 2, 200));
        }

        /// <summary>Opens the register as MainForm does and returns its rows, cells joined by '|'.</summary>
        static string[] Register(int typ, string title, string[] cols, Action<ProductRegister> before = null, Action<Form> onDialog = null)
        {
            string[] rows = null;
            Ui.Run(() =>
            {
                var form = new ProductRegister(typ);
                form.Show();
                Assert.Equal(title, form.Text);
                before?.Invoke(form);
                var grd = Ui.Field<C1FlexGrid>(form, "grd");
                // Row 0 is the header, so data rows run from 1 to Count - 1; cells are read by
                // column name, and a null cell becomes an empty string.
                rows = Enumerable.Range(1, grd.Rows.Count - 1).Select(r => string.Join("|", cols.Select(c => Convert.ToString(grd[r, c])))).ToArray();
                form.Close();
            }, onDialog: onDialog);
            return rows;
        }

        [Fact]
        public void Inward_register_lists_the_purchase_lines()
        {
            Assert.Equal(new[] { "1|Hinge|Hardware|GST 18|10|40", "1|Lock|Hardware|GST 18|3|150" },
                Register(1, "Inward Register", new[] { "ID", "Item", "Type", "Tax", "Qty", "Rate" }));
        }

        [Fact]
        public void Outward_register_lists_the_sales_lines_of_the_period()
        {
            Assert.Equal(new[] { "1|Hinge|4", "2|Hinge|1", "2|Lock|2" }, Register(-1, "Outward Register", new[] { "ID", "Item", "Qty" }));
            // Moving the from date to yesterday and viewing again drops sale 1, which is dated two
            // days back.
            Assert.Equal(new[] { "2|Hinge|1", "2|Lock|2" }, Register(-1, "Outward Register", new[] { "ID", "Item", "Qty" }, f =>
            {
                Ui.Field<DateTimePicker>(f, "dtpFrom").Value = DateTime.Today.AddDays(-1);
                Ui.Click(f, "btnView");
            }));
        }

        [Fact]
        public void Stock_register_gives_inward_less_outward_per_item_with_totals_and_exports_them()
        {
            string file = Path.Combine(Path.GetTempPath(), "stock-register.xlsx");
            // Deleted first so that a file from an earlier run cannot satisfy the export check.
            File.Delete(file);
            // Hinge: inward 10, outward 4 + 1 = 5, stock 5; Lock: 3, 2, 1; the totals row sums
            // these to 13, 7, 6.
            Assert.Equal(new[] { "Hinge|10|5|5", "Lock|3|2|1", "Total|13|7|6" },
                Register(0, "Stock Register", new[] { "Item", "Inward", "Outward", "Stock" }, f => Ui.Click(f, "btnExport"), Export.SaveAs(file)));
            Assert.Equal(new[] { "Item|Type|Inward|Outward|Stock", "Hinge|Hardware|10|5|5", "Lock|Hardware|3|2|1", "Total||13|7|6" }, Export.Rows(file));
        }
    }
}
