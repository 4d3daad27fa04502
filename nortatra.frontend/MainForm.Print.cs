/*
 * Prints invoices and works out the next invoice number for an invoice type. Print builds the
 * report data once with SetUpReportData. It then renders the configured number of copies through a
 * fresh PrintReport for each copy, telling them apart only by their copy label and job name.
 * nextID reads InvoiceMasters and InvTypes for the current fiscal year in its own database
 * context. Dispose releases the form's components before the base form.
 */
using nortatra.Core;
using nortatra.Core.Class;
using nortatra.Data;
using LiveCharts;
using LiveCharts.Wpf;
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Transactions;
using System.Windows.Forms;
using System.Xml.Serialization;
using TableDependency.SqlClient;

namespace nortatra.frontend
{
    public partial class MainForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        private void Print(string InvRDL, int InvNO, int InvTyp)
        {
            try
            {
                // The data set is built once and shared by every copy, so all copies show
                // identical invoice content.
                var ds = SetUpReportData(InvNO, InvTyp);

                // Copy i is labelled ltype[i], so the first copy is "Orginal" and the second
                // "Duplicate"; copies after the fourth keep the last label.
                string[] ltype = { "Orginal", "Duplicate", "Triplicate", "Quadruplicate" };

                string _noofCopy = Main.Props.NoofPrints.ToString();

                // The copy count comes from Main.Props.NoofPrints; when it is zero or negative the
                // loop never runs and nothing prints.
                for (int i = 0; i < System.Convert.ToInt32(_noofCopy); i++)
                {
                    // Each copy gets its own PrintReport, which is disposed as soon as that copy
                    // has run.
                    using (var pr = new PrintReport())
                    {

                        var copyType = ltype[Math.Min(i, ltype.Length - 1)];

                        List<rptParams> report = new List<rptParams>();
                        // run report
                        report.Add(new rptParams() { paramName = "ColorScheme", paramValue = "" });
                        // These three parameters are always sent empty; only CopyType changes
                        // between copies.
                        report.Add(new rptParams() { paramName = "InvHead", paramValue = "" });
                        report.Add(new rptParams() { paramName = "TC", paramValue = "" });
                        report.Add(new rptParams() { paramName = "InvCaption", paramValue = "" });
                        report.Add(new rptParams() { paramName = "CopyType", paramValue = copyType });
                        pr.Params = report;
                        string RPTmae = ""; bool chkPass = false;
                        double ReportWidth = 3;
                        // A 8.27 by 11.69 inch page is A4; InvCompact.rdl keeps that height but
                        // narrows the page to 3.125 inches.
                        PrintReport.deviceinfo di = new PrintReport.deviceinfo
                        {
                            reportType = "Image",
                            Extension = ".pdf",
                            MarginBottom = 0,
                            MarginLeft = 0.06,
                            MarginRight = 0.06,
                            MarginTop = 0,
                            OutputFormat = "EMF",
                            PageHeight = 11.69,
                            PageWidth = InvRDL == "InvCompact.rdl" ? 3.125 : 8.27,
                        };
                        RPTmae = InvRDL;
                        // The job name puts the one-based copy number first, so i = 0 with InvNO =
                        // 42 gives "1Tax Invoice-42".
                        pr.Run(ds, RPTmae, ((i + 1) + "Tax Invoice-" + InvNO), copyType, di);
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure on any copy ends the loop, so later copies are not printed.
                MessageBox.Show("Error in creating invoice preview" + Environment.NewLine + ex.Message, "Invoice");
            }
        }

        int nextID(int InvTyp)
        {
            var vv = 0;
            using (var db = new nortatra.Data.IMSEntities())
            {
                var FiscalYear = Main.gs_Fiscal_Year;
                var cc = db.InvoiceMasters.Where(d => d.InvTypeID == InvTyp && d.FISCAL == FiscalYear);
                if (cc.Any())
                {
                    // The next number is one past the highest ID among this type's invoices for
                    // the current fiscal year, so a maximum of 120 gives 121.
                    vv = cc.Max(c => c.ID) + 1;
                }
                else
                {
                    // With no invoices of this type in the fiscal year yet, numbering starts at
                    // the type's InvStartNo.
                    var info = db.InvTypes.Where(d => d.ID == InvTyp);
                    vv = info.FirstOrDefault().InvStartNo.Value;
                }
            }
            return vv;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
