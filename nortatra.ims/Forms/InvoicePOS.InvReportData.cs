/*
 * Builds the data for an invoice printout as a list of three named DataTables, in this order: the
 * invoice lines ("InvDet"), the company header ("company") and the invoice master ("InvMaster").
 * The detail and master queries are filtered by invoice number and type, and by the fiscal year
 * and company code held in Main. The line-level SGST, CGST and IGST totals are summed from the
 * detail query and copied onto the master row. The amount-in-words column comes from the passed
 * net amount, not from the stored one.
 */
using nortatra.Core.Class;
using Support = nortatra.Core.Class.Support;
using nortatra.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1.Win.C1Ribbon.C1RibbonForm
    {

        public static IList<DataTable> _INV_ReportData(int? _InvNO, int _InvTyp , double _NetAmt)
        {
            using (var IMSEntities = new IMSEntities())
            {
                
                // A null invoice number converts to 0.
                int InvNO = Convert.ToInt32(_InvNO);
                int inv_H = 13;
                int SLo = 1;
                double? Tsgst = 0.00;
                double? Tcgst = 0.00;
                double? Tigst = 0.00;
                IList<DataTable> ds = new List<DataTable>();

                int InvTypeID = _InvTyp;
                // This is an inner join, so an invoice line whose TaxID has no TaxMasters row in
                // the same company is dropped. The ID is cast to int? so that both anonymous key
                // types match the nullable TaxID.
                var tblInvDa = from d in IMSEntities.InvoiceDetails where d.ID == InvNO && d.InvTypeID == InvTypeID && d.FISCAL == Main.gs_Fiscal_Year && d.COMPID == Main.gs_comp_code
                               join t in IMSEntities.TaxMasters on new { d.COMPID, ID = d.TaxID } equals new { t.COMPID, ID = (int?)t.ID }
                               select new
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
                                   d.ProductMaster.UnitMaster.UnitName,
                                   t.SGST,
                                   t.CGST,
                                   t.IGST,
                                   sgstAmt = (d.GrossAmt * t.SGST) / 100,
                                   cgstAmt = (d.GrossAmt * t.CGST) / 100,
                                   igstAmt = (d.GrossAmt * t.IGST) / 100,
                                   d.Description
                               };

                Double? netsgst= 0.00;
                Double? netcgst = 0.00;
                Double? netigst = 0.00;
                // Enumerating here runs the query once. The ToList below runs it again. Because
                // the sums use nullable arithmetic, one null gross amount or rate makes that total
                // null for good.
                foreach(var qw in tblInvDa)
                { 
                           netsgst = netsgst + ((qw.GrossAmt * qw.SGST)/100);
                           netcgst = netcgst + ((qw.GrossAmt * qw.CGST) / 100);
                           netigst = netigst + ((qw.GrossAmt * qw.IGST) / 100);
                    inv_H++;
                    SLo++;

                }
                
                DataTable tblA = Support.ConvetToTable(tblInvDa.ToList());

               

                tblA.TableName = "InvDet";
                ds.Add(tblA);

                // Every Companies row is read, with no company filter.
                var tblCompanyData = from d in IMSEntities.Companies
                                     select new
                                     {
                                         d.Name,
                                         d.Address,
                                         Phone = (String.IsNullOrEmpty(d.Phone)) ? "" : " Phone : " + d.Phone,
                                         GST = (String.IsNullOrEmpty(d.GST)) ? "" : " GST NO : " + d.GST,
                                         Email = (String.IsNullOrEmpty(d.Email)) ? "" : "Email : " + d.Email,
                                         Web = (String.IsNullOrEmpty(d.Website_addres)) ? "" : " Web : " + d.Website_addres,
                                         d.LogoImg,
                                         d.BankDetails,
                                         d.BankUPIQR,
                                         d.ReportBackGround,
                                     };



                DataTable tblCompany = Support.ConvetToTable(tblCompanyData.ToList());
                tblCompany.TableName = "company";
                ds.Add(tblCompany);



                // Math.Round rounds halves to even, so 1234.5 becomes 1234 and 1235.5 becomes 1236
                // before the amount is put into words.
                string s_Money_InWords = Support.NumberToText(Convert.ToInt32(Math.Round(_NetAmt)), true, false);

                var tblInvMst = IMSEntities.InvoiceMasters.Where(d => d.ID == InvNO && d.InvTypeID == InvTypeID && d.FISCAL == Main.gs_Fiscal_Year && d.COMPID == Main.gs_comp_code)
                               .AsEnumerable()
                               .Join(IMSEntities.InvTypes, d => new { d.COMPID, d.InvTypeID }, i => new { i.COMPID, InvTypeID = i.ID },
                               (d, i) => new { d.ID, d.InvDate, d.VchNo, d.ClientName, ClientAddress = d.ClientAddress.Replace('\n', ' ').Replace("GST NO:", "\nGST NO:"), 
                               d.ClientLocation,d.GrossAmount, d.GrossTax, d.NetAmount , i.InvTag , d.Cess, d.CessPer, netsgst, netcgst, netigst , d.DiscountPer, d.Discount, d.RoundOff,
                               PaymModes = "-(" + Enum.GetName(typeof(PayMode), d.PayMode) + ")" });

                DataTable tblInvMas = Support.ConvetToTable(tblInvMst.ToList());
                tblInvMas.Columns.Add("InWords", Type.GetType("System.String"));
                // The invoice must have a master row that joins to an InvTypes row, or Rows[0]
                // throws.
                tblInvMas.Rows[0]["InWords"] = s_Money_InWords;
                
                tblInvMas.TableName = "InvMaster";
                ds.Add(tblInvMas);

                return ds;

            }
        }

    }

}
