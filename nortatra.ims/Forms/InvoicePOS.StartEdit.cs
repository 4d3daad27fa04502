/*
 * When an edit starts in the grid's "item" column, the handler cancels the in-place edit, opens a
 * product search dialog and fills the row from the chosen product. The rate starts as the product
 * master rate; depending on QtyBehavior and settings, it can be replaced by a past sale rate or
 * the last purchase rate. The dialog hands its choice back through the shared Main.srow. Once the
 * row is filled, c1FlexGrid1_AfterEdit runs as if Qty had been edited, and the current column
 * moves to "code".
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using nortatra.ims.Class;
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using Microsoft.Reporting.WinForms;
using Main = nortatra.Core.Class.Main;
using Support = nortatra.Core.Class.Support;
using nortatra.Core.Enum;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1RibbonForm
    {
        private void grd_StartEdit(object sender, RowColEventArgs e)
        {
            // Any exception not caught by the inner block, such as one from loading the product
            // list, is dropped without a message.
            try
            {
                // If the dialog sets nothing, Main.srow stays null and reading its Code throws
                // into the inner catch, so a product picked in an earlier edit is never reused.
                Main.srow = null;
                if (grd.Cols[e.Col].Name == "item")
                {
                    // Cancelling stops the grid's own editor; the row's cells are set in code
                    // below instead.
                    e.Cancel = true;
                    using (var dataContext = new IMSEntities())
                    {
                        var products = dataContext.ProductMasters.Select(d => new
                                                                      {
                                                                          d.ID,
                                                                          ItemName = d.ProductName,
                                                                          Code = d.ID,
                                                                          HSN = d.HSNCODE,
                                                                          Type = d.ProductType.TypeName,
                                                                          d.Rate,
                                                                          Tax = d.TaxMaster.TaxName,
                                                                          d.TaxMaster.TaxValue,
                                                                          d.UnitMaster.UnitName,
                                                                          d.TaxID,
                                                                          d.UnitID
                                                                      }).OrderBy(c => c.ItemName).ToList();
                        // Every product is loaded, sorted by name, and passed to the dialog
                        // together with sarchText.
                        var f = new Search(products, 6, sarchText);
                        f.ShowDialog();
                        
                        try
                        {
                            int Code = Main.srow.DataSource.Code;
                            IQueryable<ProductMaster> pms = dataContext.ProductMasters.Where(d => d.ID == Code);
                            // If the chosen product can no longer be found, the method returns and
                            // leaves the row unchanged.
                            if (!pms.Any())
                                return;
                            var pm = pms.FirstOrDefault();
                            double rt;
                            rt = (double)pm.Rate;
                            if (QtyBehavior == -1)
                            {
                                string sqlCommand = "SELECT id.sRate AS Rate FROM dbo.InvoiceDetails AS id INNER JOIN dbo.InvTypes AS iT ON id.COMPID = iT.COMPID AND id.InvTypeID = iT.ID GROUP BY id.sRate, id.ItemID HAVING (id.ItemID = @p0)  ";
                                if (StockCheck == 1)
                                {
                                    // The HAVING clause keeps only sale rates whose signed
                                    // quantity sum is positive. For example, Qty 8 with behavior 1
                                    // and Qty 5 with behavior -1 sum to 3, so that rate is kept.
                                    sqlCommand = "SELECT id.sRate AS Rate FROM dbo.InvoiceDetails AS id INNER JOIN dbo.InvTypes AS iT ON id.COMPID = iT.COMPID AND id.InvTypeID = iT.ID GROUP BY id.sRate, id.ItemID HAVING (id.ItemID = @p0) AND (SUM(id.Qty * iT.QtyBehavior) > 0) ";
                                    var rts0 = dataContext.Database.SqlQuery<double?>(sqlCommand, pm.ID);
                                    if (!rts0.Any())
                                    {
                                        // With no rate in stock, qty is set to 0 and the thrown
                                        // message is shown by the inner catch; no other cell of
                                        // the row is filled.
                                        grd[e.Row, "qty"] = 0;
                                        throw new Exception("No stock available");
                                    }
                                    rt = (double)rts0.FirstOrDefault();
                                }
                                else
                                {
                                    // Without a stock check, a past sale rate replaces the master
                                    // rate only when the default-rate setting is off.
                                    if (Main.Props.UseDefaultItemRate == Answer.No)
                                    {
                                        // This runs the query without the stock filter, so any
                                        // past sale rate of the item qualifies.
                                        var rts = dataContext.Database.SqlQuery<double?>(sqlCommand, pm.ID);
                                        if (rts.Any())
                                        {
                                            rt = (double)rts.FirstOrDefault();
                                        }
                                    }
                                }
                            }
                            else if (QtyBehavior == (int)QtyBehaviorType.Purchase)
                            {
                                // The newest purchase line (highest UNQID) gives the last
                                // purchase rate.
                                var lastRt = dataContext.InvoiceDetails.Where(d => d.ItemID == pm.ID && d.InvTypeID == invPurchase).OrderByDescending(d => d.UNQID).Select(d => d.Rate);

                                // With no earlier purchase line, the master rate stays in use.
                                if (lastRt.Any())
                                {
                                    rt = (double)lastRt.FirstOrDefault();
                                }
                            }
                            // The code is stored both as user data and as the cell text.
                            grd.SetUserData(e.Row, "code", Convert.ToString(Main.srow.DataSource.Code));
                            grd[e.Row, "code"] = Convert.ToString(Main.srow.DataSource.Code);
                            grd[e.Row, "hsn"] = Convert.ToString(Main.srow.DataSource.HSN);
                            grd[e.Row, "item"] = Convert.ToString(Main.srow.DataSource.ItemName);
                            grd[e.Row, "tax"] = Convert.ToString(Main.srow.DataSource.Tax);
                            if (salesRateIncludesGST)
                            {
                                // Dividing by one plus the tax percentage over 100 turns a
                                // tax-inclusive rate into a pre-tax rate.
                                grd[e.Row, "rate"] = Convert.ToString(rt / ((pm.TaxMaster.TaxValue / 100) + 1));
                            }
                            else
                                grd[e.Row, "rate"] = Convert.ToString(rt);
                            grd[e.Row, "unit"] = Convert.ToString(Main.srow.DataSource.UnitName);
                            // A freshly chosen item always starts with quantity 1.
                            grd[e.Row, "qty"] = 1;
                            // The cells show the unit and tax names, while user data keeps the
                            // unit ID and the tax percentage.
                            grd.SetUserData(e.Row, "unit", Convert.ToString(Main.srow.DataSource.UnitID));
                            grd.SetUserData(e.Row, "tax", Convert.ToString(Main.srow.DataSource.TaxValue));
                            // This reuses the edit handler so the row's figures are recomputed
                            // from the new rate and quantity.
                            c1FlexGrid1_AfterEdit(sender, new RowColEventArgs(e.Row, grd.Cols["Qty"].Index));
                            grd.Col = grd.Cols["code"].Index;
                        }
                        catch (Exception ex)
                        {
                            // Errors from the lookup and fill steps, including "No stock
                            // available", are shown to the user here.
                            Support.ShowError(ex);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
