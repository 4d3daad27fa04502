/*
 * Handles edits in the invoice grid of a point-of-sale form. When the code cell is edited, the
 * entry is resolved to a product ID: a short label code goes through the invoice line it points
 * to, a long code is taken as a product barcode, a plain number is taken as the ID, and any other
 * text falls back to an item search. The product row is then filled, and the handler calls itself
 * for the qty column. Qty, rate or tax edits check stock on outgoing invoices, work out the line
 * amounts and re-sum every row into the total boxes. A totAmt edit works backwards from the
 * entered total to the rate.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1.Win.C1Ribbon.C1RibbonForm
    {
        private void c1FlexGrid1_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                // Parsed before any branch, so a cess box that is not a number throws at once and
                // the catch shows the error without touching the grid.
                double cessPer = Convert.ToDouble(txtcessper.Text);
                // Cleared on every edit; only the fallback at 64 fills it, so the item search gets
                // text only for the entry that failed to parse.
                sarchText = "";
                if (grd.Cols[e.Col].Name == "code")
                {
                    int Code = 0;
                    double rate = 0;
                    String codeText = grd[e.Row, "code"]?.ToString() ?? "";
                    // Lengths 5 to 11 are read as label codes, 12 and up as product barcodes, and
                    // anything shorter as a plain item ID. Example: "42U1001" has 7 characters and
                    // gives Code 42 and UNQID 1001.
                    if (codeText.Length >= 5 && codeText.Length < 12)
                    {
                        // A label reads item code, 'U' and UNQID, or the UNQID alone; the UNQID
                        // (a 64-bit number) is the text after the last 'U', or the whole text.
                        Code = codeText.Contains("U") ? Convert.ToInt32(codeText.Split('U')[0]) : 0;
                        long UNQID = Convert.ToInt64(codeText.Split('U').Last());
                        using (var NortatraEntities = new Data.IMSEntities())
                        {
                            var ID = NortatraEntities.InvoiceDetails.Where(d => d.UNQID == UNQID);
                            if (ID.Any())
                            {
                                // Code is replaced by the ItemID of the first invoice line with
                                // that UNQID, so the part before 'U' does not decide the item. A
                                // null ItemID leaves Code at 0.
                                Code = ID.FirstOrDefault().ItemID ?? 0;
                            }
                            else
                                throw new Exception("Invalid barcode");
                        }
                    }
                    else if (codeText.Length >= 12)//BARCODE SCAN
                    {
                        using (var NortatraEntities = new Data.IMSEntities())
                        {
                            // The barcode must equal BarCode exactly; if several products share
                            // it, the first returned wins.
                            var ID = NortatraEntities.ProductMasters.Where(d => d.BarCode == codeText);
                            if (ID.Any())
                            {
                                Code = ID.FirstOrDefault().ID;
                            }
                            else
                                throw new Exception("Invalid barcode");
                        }
                    }
                    else
                    {
                        // Short text that is not an integer is handed to the item search: focus
                        // moves to Item, the text is kept in sarchText, and grd_StartEdit runs.
                        // The return skips the rest, resizegrid included.
                        try
                        {
                            Code = Convert.ToInt32(grd[e.Row, "code"]);
                        }

                        catch (Exception)
                        {
                            grd.Col = grd.Cols["Item"].Index;
                            sarchText = grd[e.Row, "code"]?.ToString() ?? "";
                            grd_StartEdit(grd, new C1.Win.C1FlexGrid.RowColEventArgs(grd.Row, grd.Col));
                            return;
                        }
                    }

                    // Set only when more than one in-stock selling rate is found at 98; the stock
                    // view is then opened once the row is filled.
                    bool isMultiStock = false;

                    using (var NortatraEntities = new Data.IMSEntities())
                    {
                        // When no product has this ID, the whole block is skipped and the row
                        // keeps what was typed.
                        var ID = NortatraEntities.ProductMasters.Where(d => d.ID == Code);
                        if (ID.Any())
                        {
                            Data.ProductMaster m = ID.FirstOrDefault();
                            rate = m.Rate.Value;


                            // QtyBehavior -1 (outgoing) takes the rate from past selling rates. 1
                            // (incoming) takes the last purchase rate on record. Any other
                            // value keeps the product master rate.
                            if (QtyBehavior == -1)
                            {
                                // Grouping on sRate and ItemID yields each distinct past selling
                                // rate once. With no ORDER BY, which rate comes first is left to
                                // the database.
                                string readRateQry = "SELECT id.sRate AS Rate FROM dbo.InvoiceDetails AS id INNER JOIN dbo.InvTypes AS iT ON id.COMPID = iT.COMPID AND id.InvTypeID = iT.ID GROUP BY id.sRate, id.ItemID HAVING (id.ItemID = @p0)  ";

                                if (StockCheck == 1)
                                {
                                    // Keeps only rates whose signed quantity sum is above zero.
                                    // Example: 10 bought at sRate 50 (behavior 1) and 4 sold
                                    // (behavior -1) sum to 6, so 50 is kept.
                                    readRateQry = "SELECT id.sRate AS Rate FROM dbo.InvoiceDetails AS id INNER JOIN dbo.InvTypes AS iT ON id.COMPID = iT.COMPID AND id.InvTypeID = iT.ID GROUP BY id.sRate, id.ItemID HAVING (id.ItemID = @p0) AND (SUM(id.Qty * iT.QtyBehavior) > 0) ";
                                    // SqlQuery results run again on each enumeration, so Any,
                                    // Count and FirstOrDefault each query the database.
                                    var qtyCheck = NortatraEntities.Database.SqlQuery<double?>(readRateQry, m.ID);
                                    if (!qtyCheck.Any())
                                    {
                                        grd[e.Row, "qty"] = 0;
                                        e.Cancel = true;
                                        // The qty is zeroed and the edit cancelled before the
                                        // throw, so the product fields are never written for this
                                        // row.
                                        throw new Exception("No stock available");
                                    }
                                    if (qtyCheck.Count() > 1)
                                    {
                                        isMultiStock = true;
                                    }
                                    rate = qtyCheck.FirstOrDefault().Value;
                                }
                                else
                                {
                                    // Without stock checking, a past selling rate replaces the
                                    // master rate only when the setting says not to use the
                                    // default item rate.
                                    if (nortatra.Core.Class.Main.Props.UseDefaultItemRate == Core.Class.Answer.No)
                                    {
                                        var rateQry = NortatraEntities.Database.SqlQuery<double?>(readRateQry, m.ID);

                                        if (rateQry.Any())
                                        {
                                            rate = rateQry.FirstOrDefault().Value;
                                        }
                                    }
                                }
                            }
                            else if (QtyBehavior == (int)Core.Enum.QtyBehaviorType.Purchase)
                            {
                                // The newest purchase line by UNQID for this item gives the rate;
                                // with none, the master rate stays.
                                var rateQry = NortatraEntities.InvoiceDetails.Where(d => d.ItemID == m.ID && d.InvTypeID == invPurchase).OrderByDescending(d => d.UNQID).Select(d => d.Rate);
                                if (rateQry.Any())
                                {
                                    rate = rateQry.FirstOrDefault().Value;
                                }
                            }
                            String unit = NortatraEntities.UnitMasters.Where(d => d.ID == m.UnitID).FirstOrDefault().UnitName;
                            // Both the code cell and its user data become the product ID, so a
                            // scanned barcode or label is replaced by the ID. getQtySum and the
                            // stock query at 231 match on this text.
                            grd.SetUserData(e.Row, "code", Convert.ToString(m.ID));
                            grd[e.Row, "code"] = Convert.ToString(m.ID);
                            grd[e.Row, "hsn"] = Convert.ToString(m.HSNCODE);
                            grd[e.Row, "item"] = Convert.ToString(m.ProductName);
                            // Set to 1 only when empty, so picking a new item on a row keeps a
                            // quantity already entered.
                            if (grd[e.Row, "Qty"] == null)
                                grd[e.Row, "Qty"] = 1;
                            grd[e.Row, "tax"] = Convert.ToString(m.TaxMaster.TaxName);
                            if (salesRateIncludesGST)
                            {
                                grd[e.Row, "rate"] = Convert.ToString(rate / ((m.TaxMaster.TaxValue / 100) + 1));
                            }
                            else
                                grd[e.Row, "rate"] = Convert.ToString(rate);
                            // On purchase lines the suggested selling rate is the master rate plus
                            // 10%, so 200 gives 220; other types get 0.
                            grd[e.Row, "srate"] = Convert.ToString(QtyBehavior == (int)Core.Enum.QtyBehaviorType.Purchase ? m.Rate * 1.1 : 0);
                            grd[e.Row, "unit"] = Convert.ToString(unit);

                            grd.SetUserData(e.Row, "unit", Convert.ToString(m.ID));
                            // The tax percent kept here is what the line-total math at 247 and 168
                            // reads.
                            grd.SetUserData(e.Row, "tax", Convert.ToString(m.TaxMaster.TaxValue));
                            grd.Col = grd.Cols["qty"].Index;
                            // CurrCol holds a column index. The qty/rate handler
                            // later sets it back as grd.Col.
                            CurrCol = grd.Cols["code"].Index;
                            // The nested call runs the qty/rate/tax branch for this row. It checks
                            // stock, computes the line and the totals, may add a row, and sets
                            // grd.Col to CurrCol.
                            c1FlexGrid1_AfterEdit(sender, new C1.Win.C1FlexGrid.RowColEventArgs(e.Row, grd.Cols["Qty"].Index));

                            // If the nested call already added a row at 253, this row is no longer
                            // the last and no second row is added.
                            if (e.Row == grd.Rows.Count - 1)
                            {
                                grd.Rows.Add();
                                grd.Col = grd.Cols["code"].Index;
                            }

                            if (isMultiStock)
                            {
                                // With several stocked rates the stock view opens so one can be
                                // picked. The return skips resizegrid.
                                ViewStock(grd, new C1.Win.C1FlexGrid.RowColEventArgs(e.Row, grd.Cols["Item"].Index));
                                return;
                            }
                        }
                    }
                }

               
                if (grd.Cols[e.Col].Name == "totAmt")
                {
                    double taxPer = Convert.ToDouble(grd.GetUserData(e.Row, "tax")) + (Convert.ToDouble(grd.GetUserData(e.Row, "tax")) > 0 ? cessPer : 0);
                    double taxValue = Convert.ToDouble(grd.GetUserData(e.Row, "tax"));
                    double totamt = Convert.ToDouble(grd[e.Row, "totAmt"]);
                    // Takes the tax out of an entered gross total. Example: total 118, tax 12,
                    // cess 6 gives taxPer 18, so taxable = 118 / 1.18 = 100. A tax-free line
                    // carries no cess, so its total is all taxable.
                    double taxableAmt = totamt / (1 + (taxPer / 100));
                    double qty = Convert.ToDouble(grd[e.Row, "qty"]);
                    // Stops before the division by qty and sends focus back to qty; the row keeps
                    // its old rate and amounts.
                    if (qty <= 0)
                    {
                        MessageBox.Show("Invalid Quantity. Please input quantity", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        grd.Col = grd.Cols["qty"].Index;
                        return;
                    }

                    // Example: taxable 100 over qty 4 gives rate 25.
                    grd[e.Row, "rate"] = taxableAmt / qty;

                    grd[e.Row, "gamt"] = taxableAmt;
                    // Tax amount uses the tax percent only; cess appears only in the cess total
                    // box.
                    grd[e.Row, "taxamt"] = (taxableAmt * taxValue / 100.00);

                    double tot1 = 0;
                    double tot2 = 0;
                    double tot3 = 0;
                    double cessAmt = 0;
                    double gamt = 0;
                    // Runs i from 1 to Count minus Fixed. With one fixed row and 5 rows in all,
                    // that is i = 1..4, every data row. Empty cells convert to 0.
                    for (int i = 1; i <= grd.Rows.Count - grd.Rows.Fixed; i++)
                    {
                        tot1 += Convert.ToDouble(grd[i, "gamt"]);
                        tot2 += Convert.ToDouble(grd[i, "taxamt"]);
                        tot3 += Convert.ToDouble(grd[i, "totAmt"]);
                        // Cess is charged only on the gross of taxed lines. Example: taxed gross
                        // 100 plus untaxed 50 at cess 1% gives 1.00.
                        if (Convert.ToDouble(grd[i, "taxamt"]) > 0)
                            gamt += Convert.ToDouble(grd[i, "gamt"]);

                    }
                    cessAmt = gamt * cessPer / 100;
                    txtTotgross.Text = String.Format("{0:#.00}", tot1);
                    txtTotTax.Text = String.Format("{0:#.00}", tot2);
                    txtTotnetamt.Text = String.Format("{0:#.00}", tot3);
                    txtcessamt.Text = String.Format("{0:#.00}", cessAmt);
                    // Math.Round rounds halves to even by default, so 118.5 becomes 118 and the
                    // round-off is -0.50.
                    var roundoff = Math.Round(tot3) - tot3;
                    txtRoundoff.Text = Math.Round(roundoff, 2).ToString();
                    lblNetAmt.Text = String.Format("{0:c}", Math.Round(tot3));
                    // Cash payments prefill the cash-received box with the unrounded total.
                    if (cmbPaymode.SelectedIndex == (int)Core.Class.PayMode.Cash)
                        txtcashrsvd.Text = String.Format("{0:#.00}", tot3);
                }
                // The nested call from 148 enters here through the qty column.
                if (e.Col == grd.Cols["qty"].Index || e.Col == grd.Cols["rate"].Index || e.Col == grd.Cols["tax"].Index)
                {
                    using (var NortatraEntities = new Data.IMSEntities())
                    {
                        // Stock is checked only on outgoing invoices with stock checking on.
                        if (StockCheck == 1 && QtyBehavior == -1)
                        {
                            double rat = Convert.ToDouble(grd[e.Row, "rate"]);
                            // Sums qty over every grid row with this code and rate, this row
                            // included, so several lines for one item at one rate must fit in
                            // stock together.
                            double qty = getQtySum(grd[e.Row, "code"]?.ToString() ?? "", rat);
                            double taxV = Convert.ToDouble(grd.GetUserData(e.Row, "tax"));
                            if (salesRateIncludesGST)
                            {
                                // Example: rate 100 with tax 12 becomes 112.00. It is rounded to
                                // two places because it is compared with sRate for equality.
                                rat = Math.Round(rat * ((taxV / 100) + 1), 2);
                            }
                            // Looks for a selling rate whose remaining stock (purchases minus
                            // sales, signed by QtyBehavior) covers the quantity already on the
                            // grid for this code and rate. No row means the stock cannot cover it,
                            // so the qty is reset to 0 and the line is worked out below with it.
                            string readRateQry = "SELECT id.sRate AS Rate FROM dbo.InvoiceDetails AS id INNER JOIN dbo.InvTypes AS iT ON id.COMPID = iT.COMPID AND id.InvTypeID = iT.ID GROUP BY id.sRate, id.ItemID HAVING (id.ItemID = @p0) and id.sRate = @p1 AND (SUM(id.Qty * iT.QtyBehavior) >= @p2) ";
                            var rateQry = NortatraEntities.Database.SqlQuery<double?>(readRateQry, Convert.ToString(grd[e.Row, "code"]), rat, qty);
                            if (!rateQry.Any())
                            {
                                grd[e.Row, "qty"] = 0;
                                e.Cancel = true;
                                Core.Class.Support.ShowError(new Exception("No stock available"));
                            }
                        }
                    }

                    // Runs only when the edited column is at or after the tax column. The row's
                    // tax percent then comes from cboTax instead of the product.
                    if (e.Col >= grd.Cols["tax"].Index)
                    {
                        grd.SetUserData(e.Row, "tax", Convert.ToString(cboTax.SelectedValue));
                    }
                    // Example: rate 100, qty 2, tax 12 and cess 1 give gamt 200, taxamt 24 and
                    // totAmt 200 + 24 + 2 = 226.
                    double totalAmt = Convert.ToDouble(grd[e.Row, "rate"]) * Convert.ToDouble(grd[e.Row, "qty"]);
                    grd[e.Row, "gamt"] = totalAmt;
                    double taxPer = Convert.ToDouble(grd.GetUserData(e.Row, "tax"));
                    double totax = totalAmt * taxPer / 100;
                    grd[e.Row, "taxamt"] = totax;
                    grd[e.Row, "totAmt"] = totalAmt + totax + (totax > 0 ? (totalAmt * cessPer / 100) : 0);


                    if (e.Row == grd.Rows.Count - 1)
                        grd.Rows.Add();
                    // Focus goes back to the column saved in CurrCol, which is the code column
                    // after a product fill.
                    grd.Col = CurrCol;
                    double tot1 = 0;
                    double tot2 = 0;
                    double tot3 = 0;
                    double gamt = 0;
                    for (int i = 1; i <= grd.Rows.Count - grd.Rows.Fixed; i++)
                    {
                        tot1 += Convert.ToDouble(grd[i, "gamt"]);
                        tot2 += Convert.ToDouble(grd[i, "taxamt"]);
                        tot3 += Convert.ToDouble(grd[i, "totAmt"]);
                        if (Convert.ToDouble(grd[i, "taxamt"]) > 0)
                            gamt += Convert.ToDouble(grd[i, "gamt"]);

                    }
                    txtTotgross.Text = String.Format("{0:#.00}", tot1);
                    txtTotTax.Text = String.Format("{0:#.00}", tot2);
                    txtTotnetamt.Text = String.Format("{0:#.00}", tot3);
                    // Same cess rule as 202: only lines with tax count.
                    txtcessamt.Text = String.Format("{0:#.00}", gamt * (cessPer / 100));
                    var roundoff = Math.Round(tot3) - tot3;
                    txtRoundoff.Text = Math.Round(roundoff, 2).ToString();
                    lblNetAmt.Text = String.Format("{0:c}", Math.Round(tot3));
                    if (cmbPaymode.SelectedIndex == (int)Core.Class.PayMode.Cash)
                        txtcashrsvd.Text = String.Format("{0:#.00}", tot3);
                }
                // Reached after every edit that does not return early.
                resizegrid();
            }

            catch (Exception ex)
            {
                // Every failure ends up here and is shown to the user. Cells already written
                // before the throw keep their values.
                Core.Class.Support.ShowError(ex);
            }
        }

        /// <summary>
        /// Adds the qty of every grid row whose code text and rate equal the arguments. If any
        /// conversion fails, the whole result is 0.
        /// </summary>
        private double getQtySum(string code, double rate)
        {
            try
            {
                double qty = 0;
                foreach (Row r in grd.Rows)
                {
                    // The rate is compared as an exact double, so 99.999 and 100 count as
                    // different rates.
                    if ((r["code"]?.ToString() ?? "") == code && Convert.ToDouble(r["rate"]) == rate)
                    {
                        // Converted, so a qty cell holding an int or text counts too, and an
                        // empty one counts 0.
                        qty += Convert.ToDouble(r["qty"]);
                    }
                }
                return qty;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Cancels a new row when the row above has no code, or has neither qty nor taxamt, since
        /// &amp;&amp; binds before ||. Rows 1 and above are never checked.
        /// </summary>
        private void c1FlexGrid1_BeforeAddRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (e.Row > 1)
                if (grd[e.Row - 1, "code"] == null || grd[e.Row - 1, "qty"] == null && grd[e.Row - 1, "taxamt"] == null)
                    e.Cancel = true;


        }

        private void grd_Click_1(object sender, EventArgs e)
        {

        }

        private void grd_StyleChanged(object sender, EventArgs e)
        {

        }
    }
}
