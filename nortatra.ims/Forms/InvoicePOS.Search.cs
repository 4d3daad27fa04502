/*
 * Lets the user pick one invoice of the form's current type, company and fiscal year from a Search
 * dialog, then loads it back into the POS form. The chosen row comes back through the shared
 * Main.srow value, which is cleared first and read after the modal dialog closes. The master row
 * is then read again by key, and its header fields, client email, grid lines and net amount are
 * copied into the controls. The purchase fields are kept in form-level fields for later use. Any
 * failure along the way, including a bad dynamic member, ends in one error display.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Forms;
using nortatra.Core;
using nortatra.Core.Class;
using nortatra.Data;
using nortatra.ims.Forms;
using C1.Win.C1Ribbon;
using Microsoft.Reporting.WinForms;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1.Win.C1Ribbon.C1RibbonForm
    {
        private void SearchEntry()
        {
            // One context serves the list query, the reload and every related read inside the
            // loop, and is disposed only after the catch has run.
            using (IMSEntities mv = new IMSEntities())
            {
                try
                {
                    // Clearing the shared selection first means that if the dialog leaves it
                    // unset, the null check below skips all loading instead of reusing an earlier
                    // pick.
                    Main.srow = null;
                    // The newest invoice comes first, since rows are ordered by ID descending.
                    // Amount adds round-off to net, e.g. 1000.40 + (-0.40) = 1000.00. Party
                    // appends the vehicle number in brackets only when one is set, e.g.
                    // "Client(AB12)".
                    var srfinal = (from d in mv.InvoiceMasters
                                   where d.InvTypeID == InvTyp && d.COMPID == companyID && d.FISCAL == FiscalYear
                                   join i in mv.InvTypes on d.InvTypeID equals i.ID
                                   orderby d.ID descending
                                   select new
                                       {
                                           COMPID = d.COMPID,
                                           ID = d.ID,
                                           Type = i.InvTypeName,
                                           PayMode = (PayMode)d.PayMode,
                                           Amount = d.NetAmount + d.RoundOff,
                                           Date = d.InvDate,
                                           Party = d.ClientName + (String.IsNullOrEmpty(d.VchNo) ? "" : "(" + d.VchNo + ")"),
                                           Location = d.ClientLocation,
                                           TypeID = i.ID,
                                           EmpRef = d.EmpRef,
                                           TC = d.TC,
                                           PurDelDate = d.PurDelDate,
                                           PurInvNo = d.PurInvNo,
                                           PurOtherInfo = d.PurOtherInfo,
                                           PurPONo = d.PurPONo,
                                           RoundOff = d.RoundOff
                                       }).ToList();



                    Search s = new Search(srfinal);
                    s.ShowDialog();
                    s.Dispose();
                    // The selected row is read through dynamic because the search list holds
                    // anonymous objects. Member names such as DataSource.ID are bound at run time,
                    // and a wrong one throws into the catch below.
                    dynamic row = Main.srow;

                    if (row != null)
                    {
                        // The same ID fills the bill-number text and its Tag, and is kept as an
                        // int for the reload query.
                        int InvNO = Convert.ToInt32(row.DataSource.ID);
                        txtBillno.Text = Convert.ToString(row.DataSource.ID);
                        txtBillno.Tag = Convert.ToString(row.DataSource.ID);
                        int InvTypeID = Convert.ToInt32(row.DataSource.TypeID);



                        // If the invoice has no purchase delivery date, the current time is used
                        // in its place.
                        purDelDate = row.DataSource.PurDelDate == null ? DateTime.Now : row.DataSource.PurDelDate;
                        purInvNo = row.DataSource.PurInvNo;
                        purOtherNotes = row.DataSource.PurOtherInfo;
                        purPONo = row.DataSource.PurPONo;
                        TC = row.DataSource.TC;


                        // The master row is read again instead of using the search row, since the
                        // search rows hold only the listed fields; the type, fiscal year and company
                        // are matched again as well.
                        var tr = mv.InvoiceMasters.Where(d => d.ID == InvNO && d.InvTypeID == InvTypeID && d.FISCAL == FiscalYear && d.COMPID == companyID).FirstOrDefault();

                        if (tr != null)
                        {

                            // Only the email is taken from the client record, stored in the
                            // address box's Tag. If no client matches, the Tag keeps its previous
                            // value.
                            var cls = mv.ClientDetails.Where(d => d.ID == tr.ClientID && d.COMPID == companyID).FirstOrDefault();
                            if (cls != null)
                            {
                                txtAddress.Tag = cls.EMAIL;
                            }

                            dtpDate.Value = Convert.ToDateTime(tr.InvDate);
                            // The stored pay mode is used directly as a list position, so the
                            // combo's item order must match the stored numbers.
                            cmbPaymode.SelectedIndex = Convert.ToInt32(tr.PayMode);
                            txtveh.Text = tr.VchNo;
                            txtCust.Tag = tr.ClientID;
                            txtCust.Text = tr.ClientName;
                            txtAddress.Text = tr.ClientAddress;
                            txtclientlocation.Text = tr.ClientLocation;
                            // When Type or EmpRef is null, the combo is left untouched and keeps
                            // whatever it showed before.
                            if (tr.Type != null)
                                cborefac.SelectedValue = tr.Type;
                            if (tr.EmpRef != null)
                                cboRef.SelectedValue = tr.EmpRef;
                            txtdisc.Text = Convert.ToString(tr.Discount);
                            txtdiscper.Text = Convert.ToString(tr.DiscountPer);
                            txtAdvance.Text = Convert.ToString(tr.Advance);
                            // Overwritten below by the rounded value, so only that later
                            // assignment reaches the screen.
                            txtRoundoff.Text = Convert.ToString(tr.RoundOff ?? 0);
                            // The "#.00" format drops a leading zero, so 0 shows as ".00" and 12.5
                            // as "12.50".
                            txtTotgross.Text = String.Format("{0:#.00}", tr.GrossAmount);
                            txtTotnetamt.Text = String.Format("{0:#.00}", tr.NetAmount);
                            txtTotTax.Text = String.Format("{0:#.00}", tr.GrossTax);
                            double totamt = Convert.ToDouble(tr.NetAmount);
                            double roundoff = Convert.ToDouble(tr.RoundOff ?? 0);
                            txtRoundoff.Text = Math.Round(roundoff, 2).ToString();
                            txtcashrsvd.Text = Convert.ToString(tr.CashReceived);
                            // Cutting the grid to one row removes the previous invoice's lines
                            // before this invoice's lines are appended.
                            grd.Rows.Count = 1;
                            foreach (var item in tr.InvoiceDetails)
                            {
                                var index = grd.Rows.Add().Index;

                                // This query is built here but runs twice below; if no tax row
                                // matches, FirstOrDefault gives null and the catch shows the
                                // error, with the grid half filled.
                                var tx = mv.TaxMasters.Where(d => d.ID == item.TaxID && d.COMPID == companyID);
                                // The item ID goes both into the cell and into its user data.
                                grd.SetUserData(index, "code", Convert.ToString(item.ItemID));

                                grd[index, "code"] = Convert.ToString(item.ItemID);

                                grd[index, "hsn"] = Convert.ToString(item.ProductMaster.HSNCODE);
                                grd[index, "item"] = Convert.ToString(item.ProductMaster.ProductName);
                                grd[index, "tax"] = Convert.ToString(tx.FirstOrDefault().TaxName);
                                // The product's master rate is written here and then replaced by
                                // the invoice line's own rate below.
                                grd[index, "rate"] = Convert.ToString(item.ProductMaster.Rate);
                                grd[index, "unit"] = Convert.ToString(item.ProductMaster.UnitMaster.UnitName);
                                grd.SetUserData(index, "unit", Convert.ToString(item.ProductMaster.UnitMaster.ID));
                                // The tax name is shown in the cell, while the tax value is kept
                                // in the cell's user data.
                                grd.SetUserData(index, "tax", Convert.ToString(tx.FirstOrDefault().TaxValue));
                                grd[index, "qty"] = Convert.ToString(item.Qty);
                                grd[index, "rate"] = Convert.ToString(item.Rate);
                                grd[index, "gamt"] = Convert.ToString(item.GrossAmt);
                                grd[index, "taxamt"] = Convert.ToString(item.TaxAmt);
                                grd[index, "totamt"] = Convert.ToString(item.NetAmount);
                                grd[index, "srate"] = Convert.ToString(item.sRate);
                                grd.SetUserData(index, "Item", item.Description == null ? "" : item.Description);
                                // Each pass sets the current column back to the code column, so
                                // after the loop it points there.
                                CurrCol = grd.Cols["code"].Index;
                            }
                            // A trailing empty row follows the loaded lines.
                            grd.Rows.Add();

                            txtcessamt.Text = Convert.ToString(tr.Cess);
                            txtcessper.Text = Convert.ToString(tr.CessPer);
                            // Math.Round with no digits rounds to a whole number, taking the even
                            // one at .5. For example, net 999.40, no discount and round-off 0.10
                            // give 999.50, which becomes 1000 and is shown in the current
                            // culture's currency format.
                            lblNetAmt.Text = String.Format("{0:c}", Math.Round(totamt - Convert.ToDouble((tr.Discount ?? 0)) + roundoff));
                        }
                        // The grid is resized whenever a row was chosen, even when the reload
                        // found no master row.
                        resizegrid();

                    }
                }

                catch (Exception ex)
                {
                    // Any exception, including a failed conversion or a missing tax row, is shown
                    // here. Controls filled before it keep their new values.
                    Core.Class.Support.ShowError(ex);
                }
            }
        }
    }
}
