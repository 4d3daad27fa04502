/*
 * Builds the three DataTables an invoice report needs and returns them in this order: InvDet (line
 * items with per-line GST amounts), company (header fields) and InvMaster (totals, GST sums and
 * the amount in words). The invoice is found by the number in txtBillno, the type InvTyp,
 * Main.gs_Fiscal_Year and companyID. The amount in words comes from lblNetAmt, not from the
 * database. GST totals are summed in memory from the line items and then copied into every master
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Policy;
using System.Windows.Forms;
using nortatra.Data;
using nortatra.Core.Class;
using System.Data.Entity.Validation;
namespace nortatra.ims.Forms
{
    public partial class InvoicePOS: C1.Win.C1Ribbon.C1RibbonForm
    {
         private IList<DataTable> SetUpReportData()
        {
            using (var db = new IMSEntities ())
            {
                // Convert.ToInt32 throws on non-numeric text.
                int InvNO = Convert.ToInt32(txtBillno.Text);
                IList<DataTable> lstreport = new System.Collections.Generic.List<DataTable>();
                int InvTypeID = InvTyp;
                // Inner join on company and tax ID, so a detail row with a null TaxID or no
                // matching TaxMaster is left out of the report. For example, GrossAmt 1000 with
                // SGST 9 gives sgstAmt 90.
                var resh = db.InvoiceDetails.Where(d => d.ID == InvNO).Where(d => d.InvTypeID == InvTypeID).Where(d => d.FISCAL == Main.gs_Fiscal_Year && d.COMPID == companyID)

                .Join(db.TaxMasters, d => new { d.COMPID, ID = d.TaxID }, t => new { t.COMPID, ID = (int?)t.ID }, (d, t) => new

                {
                    d.SLNO,
                    d.ProductMaster.ProductName,
                    d.ProductMaster.HSNCODE,
                    d.Qty,
                    d.Rate,
                    d.TaxAmt,
                    d.GrossAmt,
                    d.NetAmount,
                    t.TaxValue,
                    UnitName = d.ProductMaster.UnitMaster.UnitName,
                    t.SGST,
                    t.CGST,
                    t.IGST,
                    sgstAmt = (d.GrossAmt * (t.SGST)) / (100),
                    cgstAmt = (d.GrossAmt * (t.CGST)) / (100),
                    igstAmt = (d.GrossAmt * (t.IGST)) / (100),
                    d.Description

                }).ToList();
                // These totals are nullable, so if any line has a null GrossAmt or rate, that
                // total becomes null and stays null for the remaining rows.
                double? netsgst = 0;
                double? netcgst = 0;
                double? netigst = 0;
                foreach ( var rs in resh)
                {
                    // This repeats the per-line calculation from the query. Lines of 1000 and 500
                    // at 9% SGST add up to 90 + 45 = 135.
                    netsgst = netsgst + (rs.GrossAmt * (rs.SGST)) / (100);
                    netcgst = netcgst + (rs.GrossAmt * (rs.CGST)) / (100);
                    netigst = netigst + (rs.GrossAmt * (rs.IGST)) / (100);
                }
                var dt = resh.ConvetToTable();
                dt.TableName = "InvDet";
                lstreport.Add(dt);

                // Takes every Companies row. A null or empty phone, GST, email or website becomes
                // "", so the report shows neither the label nor the value.
                var res = db.Companies.Select(d => new

                {
                    d.Name,
                    d.Address,
                    Phone = string.IsNullOrEmpty(d.Phone) ? "" : " Phone : " + d.Phone,
                    GST = string.IsNullOrEmpty(d.GST) ? "" : " GST NO : " + d.GST,
                    Email = string.IsNullOrEmpty(d.Email) ? "" : "Email : " + d.Email,
                    Web = string.IsNullOrEmpty(d.Website_addres) ? "" : " Web : " + d.Website_addres,
                    d.LogoImg,
                    d.BankDetails,
                    d.BankUPIQR,
                    d.ReportBackGround
                    })
                .ToList().ConvetToTable();
                res.TableName = "company";
                lstreport.Add(res);
                double rupees = nortatra.Core.Class.Support.ToDouble(lblNetAmt.Text);
                // Math.Round rounds to even by default, so 1234.5 is written in words as 1234 and
                // 1235.5 as 1236.
                string rps = Main.Props.Currency + " " + nortatra.Core.Class.Support.NumberToText(Convert.ToInt32(Math.Round(rupees)), true, false);
                // AsEnumerable runs the join with InvTypes in memory, which lets the projection
                // use string Replace and Enum.GetName. The address is flattened to one line with a
                // break kept before "GST NO:". A PayMode value with no enum name gives "-()".
                var xh =  db.InvoiceMasters.Where(d => d.ID == InvNO).Where(d => d.InvTypeID == InvTypeID).Where(d => d.FISCAL == Main.gs_Fiscal_Year && d.COMPID == companyID).AsEnumerable()
                .Join(db.InvTypes, d => new { d.COMPID, d.InvTypeID }, i => new { i.COMPID, InvTypeID = i.ID }, (d, i) => new
                {
                    d.ID,
                    d.InvDate,
                    d.VchNo,
                    d.ClientName,
                    ClientAddress = d.ClientAddress.Replace('\n',' ').Replace("GST NO:", "\nGST NO:"),
                    d.ClientLocation,
                    d.GrossAmount,
                    d.GrossTax,
                    d.NetAmount,
                    i.InvTag,
                    d.Cess,
                    d.CessPer,
                    netsgst,
                    netcgst,
                    netigst,
                    d.DiscountPer,
                    d.Discount,
                    d.RoundOff,
                    PayMode = "-(" + System.Enum.GetName(typeof(PayMode), d.PayMode) + ")"
                }).ToList();
               var dtm = xh.ConvetToTable();
                dtm.Columns.Add("InWords");
                // Only the first row gets the words. If no master row matched, Rows[0] throws.
                dtm.Rows[0]["InWords"] = rps;
                dtm.TableName = "InvMaster";
                lstreport.Add(dtm);
                return lstreport;
            }
        }
    }
}
