/*
 * Builds the three tables an invoice report is filled from: the invoice lines with their tax
 * split, the company header, and the invoice master with totals and the amount in words.
 * SetUpReportData works inside one IMSEntities context. It reads the lines first, sums their SGST,
 * CGST and IGST, and then writes those sums into the master table. Every invoice query filters on
 * Main.gs_Fiscal_Year, so that value must be set before the method is called.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using nortatra.Data;
using nortatra.fa;
using nortatra.ims;
using nortatra.Core.Class;
using LiveCharts;
using LiveCharts.Wpf;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Forms;
using System.Transactions;
using TableDependency.SqlClient;
using Support = nortatra.Core.Class.Support;

namespace nortatra.frontend
{
    public partial class MainForm : C1RibbonForm
    {
      
        /// <summary>
        /// Returns the tables for invoice InvNO of type InvTyp in the current fiscal year. They are
        /// added in the order InvDet, company, InvMaster.
        /// </summary>
        private IList<DataTable> SetUpReportData(int InvNO, int InvTyp)
        {

            using (IMSEntities db = new IMSEntities())
            {
                int lineIndex = 13; int sno = 1;
                double? totQty = 0, tot = 0, totTx = 0;
                IList<DataTable> reportData = new List<DataTable>();
                int InvTypeID = InvTyp;
                // The inner join with TaxMasters drops any line whose TaxID has no tax row. Each
                // tax amount is a percentage of GrossAmt, so GrossAmt 1000 with SGST 9 gives
                // sgstAmt 90.
                var invLines = db.InvoiceDetails.Where(d => d.ID == InvNO && d.InvTypeID == InvTypeID && d.FISCAL == Main.gs_Fiscal_Year)
                   .Join(db.TaxMasters, d => d.TaxID, t => t.ID, (d, t) => new
                   {
                       SLNO= d.SLNO,
                       ProductName = d.ProductMaster.ProductName,
                       HSNCODE = d.ProductMaster.HSNCODE,
                       Qty = d.Qty,
                       Rate = d.Rate,
                       TaxAmt = d.TaxAmt,
                       GrossAmt = d.GrossAmt,
                       NetAmount = d.NetAmount,
                       TaxValue = t.TaxValue,
                       UnitName = d.ProductMaster.UnitMaster.UnitName,
                       SGST =t.SGST,
                       CGST = t.CGST,
                       IGST= t.IGST,
                       sgstAmt= d.GrossAmt * t.SGST / 100,
                       cgstAmt= d.GrossAmt * t.CGST / 100,
                       igstAmt= d.GrossAmt * t.IGST / 100,
                        Description = d.Description

                   }).ToList();

                // These totals are nullable, so a single null GrossAmt or rate makes the total
                // null for good. For example, lines with GrossAmt 1000 and 500 at CGST 9 give
                // netcgst 90 + 45 = 135.
                double? netsgst = 0;
                double? netcgst = 0;
                double? netigst = 0;
                foreach(var d in invLines)
                {
                    netsgst = netsgst +  d.GrossAmt * d.SGST / 100;
                    netcgst = netcgst + d.GrossAmt * d.CGST / 100;
                    netigst = netigst + d.GrossAmt * d.IGST / 100;
                    lineIndex++;
                    sno++;
                }



                DataTable invDettable = invLines.ConvetToTable();
                  invDettable.TableName = "InvDet";
                reportData.Add(invDettable);
                //comapny table
                var company = db.Companies.Select(d => new
                {
                    Name=d.Name,
                    Address=d.Address,
                    Address2= string.IsNullOrEmpty(d.Phone)?"" : " Phone : " + d.Phone,
                    Address1 = string.IsNullOrEmpty(d.GST) ? "" : " GST NO : " + d.GST,
                    Address3 = string.IsNullOrEmpty(d.Email) ? "" : "Email : " + d.Email,
                    Address4 = string.IsNullOrEmpty(d.Website_addres) ? "" : " Web : " + d.Website_addres,
                    LogoImg=d.LogoImg,
                    BankDetails=d.BankDetails,
                    BankUPIQR=d.BankUPIQR,
                    ReportBackGround= d.ReportBackGround
                });
                 // The company query has no filter, so every Companies row becomes a row. Each
                 // contact field gets its label prefix, or is left empty when it is missing.
                 var Comptab = company.ToList().ConvetToTable();
                        Comptab.TableName = "company";
                reportData.Add(Comptab);

                // invMaster table
                double amt = Convert.ToDouble(db.InvoiceMasters.Where(d => d.ID == InvNO && d.InvTypeID == InvTypeID && d.FISCAL == Main.gs_Fiscal_Year).Select(d => d.NetAmount).FirstOrDefault());
                string amtWords = Support.NumberToText(Convert.ToInt32(Math.Round(amt)), true, false);
                // AsEnumerable makes the join and the string work below run in memory. A null
                // ClientAddress is taken as empty.
                var InvMaster = db.InvoiceMasters.Where(d => d.ID == InvNO && d.InvTypeID == InvTypeID && d.FISCAL == Main.gs_Fiscal_Year).AsEnumerable()
                    .Join(db.InvTypes, d => d.InvTypeID, i => i.ID, (d, i) => new
                {
                    ID=d.ID,
                    InvDate=d.InvDate,
                    VchNo=d.VchNo,
                    ClientName=d.ClientName,
                    ClientAddress = (d.ClientAddress ?? "").Replace('\n',' ').Replace("GST NO:","\nGST NO:"),
                    ClientLocation=d.ClientLocation,
                    GrossAmount=d.GrossAmount,
                    GrossTax=d.GrossTax,
                    NetAmount=d.NetAmount,
                    InvTag=i.InvTag,
                    Cess=d.Cess,
                    CessPer=d.CessPer,
                    SGST=netsgst,
                    CGST=netcgst,
                    IGST=netigst,
                    DiscountPer=d.DiscountPer,
                    Discount=d.Discount,
                    RoundOff=d.RoundOff,
                    PayMode= "-("+Enum.GetName(typeof(nortatra.Core.Class.PayMode),d.PayMode) +")"
                    });
                // The InvMaster table holds the line-derived SGST, CGST and IGST totals, not
                // values stored on the master record.
                DataTable InvMaster1 = InvMaster.ToList().ConvetToTable();
                InvMaster1.Columns.Add("InWords", typeof(string));
                // The words go only on the first row. If no master row matched, Rows[0] throws
                // instead of returning an empty table.
                InvMaster1.Rows[0]["InWords"] = amtWords;
                InvMaster1.TableName = "InvMaster";
                reportData.Add(InvMaster1);
                return reportData;
            }
        }


    }
}
