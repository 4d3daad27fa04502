using nortatra.Core.Class;
using nortatra.Data;
using C1.Win.C1FlexGrid;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using C1.Win.C1SuperTooltip;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1RibbonForm
    {
        /// <summary>
        /// Runs when the user commits a cell in the item column and lets them pick which stocked
        /// rate of that item fills the row's rate.
        /// </summary>
        private void ViewStock(object sender, RowColEventArgs e)
        {
            try
            {
                // Cleared first so that a selection left from an earlier lookup is not read after
                // this dialog closes.
                Main.srow = null;
                if (this.grd.Cols[e.Col].Name == "item")
                {
                    using (IMSEntities db = new IMSEntities())
                    {
                        Int32 itemID = Convert.ToInt32(grd[e.Row, "code"]);
                        String ItemName = grd[e.Row, "item"]?.ToString() ?? "";

                        // Sums quantity times the invoice type's QtyBehavior for each item and
                        // sale rate, so each result row is one rate with its stock, and only rates
                        // with positive stock are kept.
                        String nStok = "SELECT id.ItemID, m.ProductName +' [' + u.UnitName +']' AS ItemName, id.sRate AS Rate, SUM(id.Qty * iT.QtyBehavior) AS Stock " +
                               "FROM dbo.InvoiceDetails AS id INNER JOIN " +
                               "dbo.InvTypes AS iT ON id.COMPID = iT.COMPID AND id.InvTypeID = iT.ID INNER JOIN " +
                               "dbo.ProductMasters AS m ON id.COMPID = m.COMPID AND id.ItemID = m.ID INNER JOIN " +
                               "dbo.UnitMasters AS u ON m.COMPID = u.COMPID AND m.UnitID = u.ID " +
                               "GROUP BY id.sRate, id.ItemID, m.ProductName, u.UnitName " +
                               "HAVING (id.ItemID = @itemID)   and SUM(id.Qty * iT.QtyBehavior) >0 ";
                            

                        var nStock = db.Database.SqlQuery<stock>(nStok, new SqlParameter("@itemID", itemID));
                        // With no positive stock at any rate, no dialog opens and the row stays as
                        // entered.
                        if (nStock.Any())
                        {
                            Search s = new Search(nStock.ToList<stock>(), 4);
                            s.ShowDialog();
                            try
                            {                              
                                // If no row was picked, reading Main.srow throws here and the
                                // inner catch leaves the grid row unchanged.
                                grd[e.Row, "rate"] = Convert.ToString(Main.srow.DataSource.Rate);

                                double tax = Convert.ToDouble(grd.GetUserData(e.Row, "tax"));
                                double rate = Main.srow.DataSource.Rate;

                                // A GST-inclusive rate is turned into the net rate, e.g. rate 118
                                // with tax 18 gives 118 / 1.18 = 100.
                                if (salesRateIncludesGST)
                                {
                                    grd[e.Row, "rate"] = Convert.ToString(rate / (tax / 100 + 1));
                                }
                                else
                                    grd[e.Row, "rate"] = Convert.ToString(rate);


                                // Moves the cursor to qty and runs the after-edit handler on that
                                // cell so the row is processed with the new rate.
                                grd.Col = grd.Cols["qty"].Index;
                                c1FlexGrid1_AfterEdit(sender, new C1.Win.C1FlexGrid.RowColEventArgs(grd.Row,grd.Col));

                            }
                            catch(Exception ae)
                            { }
                        }
                    }
                }
            }
            catch (Exception ex) { Core.Class.Support.ShowError(ex); }
        }
    }
}
