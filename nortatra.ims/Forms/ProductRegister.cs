/*
 * Shows invoice lines of one stock direction, or each product's net stock, for a date range in a
 * grid that can be exported to Excel. The constructor fixes the mode and title and sets the range
 * from the fiscal year start to today. Load and View both call ViewData, which rebuilds the grid
 * from a fresh context, counting only the current company's lines dated within the range.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using nortatra.Core.Class;
using nortatra.Data;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Item register for a period: Typ 1 lists the inward invoice lines, -1 the outward ones, and
    /// 0 each item's stock (inward less outward) with totals.
    /// </summary>
    public partial class ProductRegister : Template
    {
        /// <summary>
        /// Matched against an invoice type's QtyBehavior; 0 selects the per-product stock summary.
        /// </summary>
        private readonly int Typ;

        /// <summary>
        /// One row of the stock summary; its properties become the grid's columns, and Stock is
        /// filled in after the query.
        /// </summary>
        private class StockRow
        {
            public string Item { get; set; }
            public string Type { get; set; }
            public double Inward { get; set; }
            public double Outward { get; set; }
            public double Stock { get; set; }
        }

        public ProductRegister(int Typ)
        {
            InitializeComponent();
            this.Typ = Typ;
            Text = Typ == 1 ? "Inward Register" : Typ == -1 ? "Outward Register" : "Stock Register";
            dtpFrom.Value = Main.gs_Fiscal_Year_start;
            dtpTo.Value = DateTime.Today;
        }

        private void ProductRegister_Load(object sender, EventArgs e)
        {
            ViewData();
        }

        private void ViewData()
        {
            // The upper bound is the day after To and is exclusive, so invoices at any time on the
            // To day are included: a To of day D keeps InvDate below D+1.
            DateTime from = dtpFrom.Value.Date, to = dtpTo.Value.Date.AddDays(1);
            int comp = Main.gs_comp_code;
            using (IMSEntities db = new IMSEntities())
            {
                var lines = db.InvoiceDetails.Where(d => d.COMPID == comp && d.InvoiceMaster.InvDate >= from && d.InvoiceMaster.InvDate < to);
                if (Typ == 0)
                {
                    // A product with no matching lines sums to null, which becomes 0.
                    var stock = db.ProductMasters.Where(p => p.COMPID == comp).OrderBy(p => p.ProductName).Select(p => new StockRow
                    {
                        Item = p.ProductName,
                        Type = p.ProductType.TypeName,
                        Inward = lines.Where(d => d.ItemID == p.ID && d.InvoiceMaster.InvType.QtyBehavior == 1).Sum(d => d.Qty) ?? 0,
                        Outward = lines.Where(d => d.ItemID == p.ID && d.InvoiceMaster.InvType.QtyBehavior == -1).Sum(d => d.Qty) ?? 0
                    }).ToList();
                    // Stock is worked out once the rows are in memory: 10 inward and 4 outward
                    // give 6. Lines of behaviour-0 types count on neither side.
                    stock.ForEach(s => s.Stock = s.Inward - s.Outward);
                    grd.DataSource = stock;
                    // A group of -1 gives one grand total row for each quantity column.
                    foreach (string c in new[] { "Inward", "Outward", "Stock" })
                        grd.Subtotal(AggregateEnum.Sum, -1, -1, grd.Cols[c].Index, "Total");
                }
                else
                {
                    // Ordering by date, then invoice ID, then line number keeps each invoice's
                    // lines together and in line order.
                    grd.DataSource = lines.Where(d => d.InvoiceMaster.InvType.QtyBehavior == Typ)
                        .OrderBy(d => d.InvoiceMaster.InvDate).ThenBy(d => d.ID).ThenBy(d => d.SLNO)
                        .Select(d => new StockInfo
                        {
                            ID = d.ID,
                            SLNO = d.SLNO,
                            Item = d.ProductMaster.ProductName,
                            Qty = d.Qty,
                            Rate = d.Rate,
                            Tax = d.TaxMaster.TaxName,
                            Type = d.ProductMaster.ProductType.TypeName,
                            Date = d.InvoiceMaster.InvDate,
                            InvTypeID = d.InvTypeID
                        }).ToList();
                    grd.Cols["ID"].Caption = "Inv No";
                    grd.Cols["InvTypeID"].Visible = false;
                    grd.Cols["Date"].Format = "dd MMM yyyy";
                }
            }
            grd.AutoSizeCols();
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            ViewData();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The file is named after the form's title, and the grid's header row is written with
            // the data.
            using (SaveFileDialog dlgSave = new SaveFileDialog { Filter = "Excel files (*.xlsx)|*.xlsx", FileName = Text + ".xlsx" })
            {
                if (dlgSave.ShowDialog() == DialogResult.OK)
                    grd.SaveExcel(dlgSave.FileName, FileFlags.IncludeFixedCells);
            }
        }
    }
}
