/*
 * Opens a report preview for the invoice whose bill id is held in the bill number box's Tag. A
 * ribbon button click calls PrintPreview, which gathers tables from SetUpReportData, adds four
 * named report parameters, picks page settings by report file name and hands it all to a
 * viewReport form. Any exception becomes one generic error box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using nortatra.Core.Class;
using nortatra.Core.Forms;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1.Win.C1Ribbon.C1RibbonForm
    {

        
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            PrintPreview();
        }

        private void PrintPreview()
        {
            try
            {
                // A null Tag means no invoice is loaded, so a warning replaces the preview.
                if (txtBillno.Tag != null)
                {
                    IList<DataTable> DtSource= SetUpReportData();
                    viewReport frm = new viewReport();
                    List<rptParams> param = new List<rptParams>();
                    param.Add(new rptParams { paramName = "ColorScheme" , paramValue= InvColorScheme});
                    param.Add(new rptParams { paramName = "InvHead", paramValue = InvTypeName });
                    param.Add(new rptParams { paramName = "TC", paramValue = TC });
                    param.Add(new rptParams { paramName = "InvCaption", paramValue = InvCaption });
                    frm.Params = param;
                    string rptname = "";
                    rptname = InvRDL;
                    // Throws if the tag is not numeric. The catch below then turns that into the
                    // generic preview error.
                    int billno = Convert.ToInt32(txtBillno.Tag);
                    System.Drawing.Printing.PageSettings ps = new System.Drawing.Printing.PageSettings();

                    // Only the compact layout gets a custom narrow, tall paper size; every layout
                    // gets zero margins.
                    if (rptname == "InvCompact.rdl")
                    {
                        ps.PaperSize = new System.Drawing.Printing.PaperSize("A4", 312, 1170);
                        ps.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                    }
                    else
                    {
                        ps.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                    }

                    // Runs after either branch, so it applies to the custom size and the default
                    // one alike.
                    ps.PaperSize.RawKind = 9;
                    // The third argument joins FiscalYear, an underscore, invTag and the numeric
                    // bill id, with no separator between the last two.
                    frm.showReport(DtSource, rptname, FiscalYear+"_"+invTag + billno.ToString(),ps);
                }
                else
                {
                    MessageBox.Show("Invoice Not Seleted", "Invoice");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error in creating invoice preview","Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
    }
}
