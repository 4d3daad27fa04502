/*
 * Prints and previews sales invoices from the point-of-sale form and keeps its totals, client
 * details and grid layout in step with user actions. Thermal slips are drawn by hand with GDI+:
 * printThermal starts a PrintDocument whose PrintPage handler pulls item rows and a totals row
 * from SetUpReportData and lays out text at fixed pixel positions. Full invoices, PDFs and kitchen
 * tickets go through PrintReport, which receives a parameter list, an RDL file and device
 * settings. Grid, dialog and resize handlers recompute totals, fill in the chosen client, and
 * rearrange columns.
 */
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using C1.Win.C1Tile;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using nortatra.Data;
using nortatra.Core.Class;
using Support = nortatra.Core.Class.Support;
using System.Drawing;
using System.Data.Entity;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1RibbonForm
    {
        #region "Invoice to Thermal Print"

        /// <summary>
        /// Builds a one-off print job whose single page is drawn by printPage; Print raises
        /// PrintPage on this thread, so all drawing runs before this method returns.
        /// </summary>
        private void printThermal()
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printPage);
            pd.PrinterSettings.PrinterName = GetDefaultPrinter();
            pd.Print();
        }

        /// <summary>
        /// Looks for the system default printer by setting each installed printer's name on a
        /// scratch PrinterSettings and asking IsDefaultPrinter; the first match wins, and an empty
        /// string is returned when none reports as default.
        /// </summary>
        private string GetDefaultPrinter()
        {
            var printdoc = new System.Drawing.Printing.PrinterSettings();

            foreach (var pkInstalledPrinters in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                printdoc.PrinterName = pkInstalledPrinters.ToString();
                if (printdoc.IsDefaultPrinter)
                    return pkInstalledPrinters.ToString();
            }

            return string.Empty;
        }
        /// <summary>
        /// Draws a narrow slip 220 pixels wide: title, bill number and date, an item table, an
        /// optional tax breakdown, the net amount, the amount in words and terms. Each block is
        /// placed below the previous one by carrying the running y position in oldpos.
        /// </summary>
        private void printPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                //Pixels = inches × dpi resolution.
                int PageWidth = 220; //76mm = 3inch
                // Index 0 supplies the item rows and index 2 the single totals row used by the
                // footer.
                var docs = this.SetUpReportData();
                var docs1 = docs[0];
                var docs2 = docs[2];

                Graphics g = e.Graphics;

                // font and fontbold start out identical (6 pt bold); both are disposed and
                // recreated at other sizes further down.
                Font font = new System.Drawing.Font(FontFamily.GenericSansSerif, 6, FontStyle.Bold);
                Font fontbold = new System.Drawing.Font(FontFamily.GenericSansSerif, 6, FontStyle.Bold);
                Font fonttitle = new System.Drawing.Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);

                SizeF stringSize = new SizeF();
                stringSize = g.MeasureString(InvCaption, fonttitle);

                // Centres the caption: with a measured width of 100 the x position is (220 - 100 -
                // 10) / 2 = 55.
                g.DrawString(InvCaption, fonttitle, Brushes.Black, (PageWidth - stringSize.Width - 10) / 2, 10);

                int billno = Convert.ToInt32(txtBillno.Text);
                // The "00#" format pads to at least three digits, so bill 7 prints as "007" while
                // 1234 stays "1234"; a non-numeric bill box throws here and ends in the catch
                // block.
                g.DrawString("No# " + invTag + string.Format("{0:00#}", billno), font, Brushes.Black, 0, 40);
                string printdate = DateTime.Now.ToString("dd/MM/yyyy hh:mm tt");
                stringSize = g.MeasureString(printdate, font);
                // Right-aligns the print time, leaving a 30-pixel right margin.
                g.DrawString(printdate, font, Brushes.Black, PageWidth - stringSize.Width - 30, 40);

                //Table Header Start
                g.DrawString("# | Item                                  | Qty | Rate |Total", fontbold, Brushes.Black, 0, 75);
                //Table Header End

                //Table Data Start
                int recCount = 1;
                // Rows sit 20 pixels apart starting from pos: the first at 110, the second at 130,
                // and so on; oldpos ends up at the y of the last row drawn.
                int pos = 90;
                // If the item table is empty, oldpos keeps 90 and the footer starts just under the
                // header.
                int oldpos = pos;
                foreach (DataRow c in docs1.Rows)
                {
                    string itemName = c["ProductName"]?.ToString() ?? "";
                    string qty = c["Qty"]?.ToString() ?? "";
                    string rate = c["Rate"]?.ToString() ?? "";
                    string netamount = c["NetAmount"]?.ToString() ?? "";


                    g.DrawString(recCount.ToString(), font, Brushes.Black, 0, pos + (recCount * 20));

                    // Item names longer than 15 characters are cut to their first 15 so they don't
                    // run into the Qty column at x 95.
                    if (itemName.Length > 15)
                        g.DrawString(itemName.Substring(0, 15), font, Brushes.Black, 12, pos + (recCount * 20));
                    else
                        g.DrawString(itemName, font, Brushes.Black, 12, pos + (recCount * 20));

                    g.DrawString(qty, font, Brushes.Black, 95, pos + (recCount * 20));
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(rate)), font, Brushes.Black, 120, pos + (recCount * 20));
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(netamount)), font, Brushes.Black, 150, pos + (recCount * 20));
                    oldpos = pos + (recCount * 20);
                    recCount++;
                }
                //Table Data End

                //Footer Start
                var tottax = docs2.Rows[0]["GrossTax"]?.ToString() ?? "";
                // Reading Rows[0] needs the totals table to hold at least one row; null cells turn
                // into "" and make the numeric conversions below throw into the catch block.
                var sgst = docs2.Rows[0]["netsgst"]?.ToString() ?? "";
                var cgst = docs2.Rows[0]["netcgst"]?.ToString() ?? "";
                var igst = docs2.Rows[0]["netigst"]?.ToString() ?? "";
                var cssper = docs2.Rows[0]["cess"]?.ToString() ?? "";
                var netamt = docs2.Rows[0]["NetAmount"]?.ToString() ?? "";
                // Math.Round with no mode rounds half to even, so 122.5 gives 122 and 123.5 gives
                // 124.
                var totalamt = Math.Round(Convert.ToDouble(netamt));
                var grossamt = Math.Round(Convert.ToDouble(docs2.Rows[0]["GrossAmount"]?.ToString() ?? ""));
                var inwords = docs2.Rows[0]["InWords"]?.ToString() ?? "";

                g.DrawLine(Pens.Black, 0, oldpos + 30, PageWidth, oldpos + 30);
                oldpos = oldpos + 30;
                // The tax breakdown is drawn only when the gross tax is above zero; otherwise the
                // net amount follows the rule directly.
                if (Convert.ToDouble(tottax) > 0)
                {
                    g.DrawString("Total", font, Brushes.Black, 90, oldpos);
                    g.DrawString(string.Format("{0:#.00}", grossamt) ?? "", font, Brushes.Black, 160, oldpos);

                    var hgt = 20;
                    var rate1 = docs2.Rows[0]["cessPer"]?.ToString() ?? "";
                    g.DrawString("Cess@" + rate1 + "%", font, Brushes.Black, 90, oldpos + hgt);
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(cssper)), font, Brushes.Black, 160, oldpos + hgt);

                    g.DrawString("SGST", font, Brushes.Black, 90, oldpos + hgt * 2);
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(sgst)), font, Brushes.Black, 160, oldpos + hgt * 2);

                    g.DrawString("CGST", font, Brushes.Black, 90, oldpos + hgt * 3);
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(cgst)), font, Brushes.Black, 160, oldpos + hgt * 3);

                    g.DrawString("IGST", font, Brushes.Black, 90, oldpos + hgt * 4);
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(igst)), font, Brushes.Black, 160, oldpos + hgt * 4);

                    oldpos = oldpos + hgt * 4;
                }

                fontbold.Dispose();
                fontbold = new System.Drawing.Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold);

                g.DrawString("Net Amount", fontbold, Brushes.Black, 0, oldpos + 20);
                // "{0:c}" formats the rounded total in the current culture's currency style,
                // unlike the "#.00" amounts above.
                g.DrawString(string.Format("{0:c}", Convert.ToDouble(totalamt)), fontbold, Brushes.Black, 100, oldpos + 20);

                font.Dispose();
                font = new System.Drawing.Font(FontFamily.GenericSansSerif, 7, FontStyle.Regular);
                g.DrawString("Rs:" + inwords + " Only", font, Brushes.Black, 0, oldpos + 45);

                font.Dispose();
                font = new System.Drawing.Font(FontFamily.GenericSansSerif, 5, FontStyle.Regular);
                // Terms text is drawn only when TC is set, right-aligned in 5 pt type.
                if (!string.IsNullOrEmpty(TC))
                {
                    stringSize = g.MeasureString(TC, font);
                    g.DrawString(TC, font, Brushes.Black, PageWidth - stringSize.Width - 30, oldpos + 65);
                }
                g.DrawString("-", font, Brushes.Black, 0, oldpos + 85);

                font.Dispose();
                fontbold.Dispose();
                fonttitle.Dispose();
                // The whole slip is drawn on this one page, however many items there are.
                e.HasMorePages = false;
            }
            catch (Exception exp)
            {
                // Any failure in layout, data lookup or conversion is reported through
                // Support.ShowError, so a bad row stops the page partway through.
                Support.ShowError(exp);
            }
        }

        /// <summary>
        /// Draws the same slip on a wider 320-pixel layout with larger fonts, ruled lines around
        /// the header and total, a plain two-decimal net amount and the user name under the amount
        /// in words.
        /// </summary>
        private void _printPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                //Pixels = inches × dpi resolution.
                int PageWidth = 320; //76mm = 3inch
                var docs = this.SetUpReportData();
                var docs1 = docs[0];
                var docs2 = docs[2];

                Graphics g = e.Graphics;

                Font font = new System.Drawing.Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
                Font fontbold = new System.Drawing.Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
                Font fonttitle = new System.Drawing.Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);

                SizeF stringSize = new SizeF();
                stringSize = g.MeasureString(InvCaption, fonttitle);

                g.DrawString(InvCaption, fonttitle, Brushes.Black, (PageWidth - stringSize.Width - 10) / 2, 10);

                int billno = Convert.ToInt32(txtBillno.Text);
                g.DrawString("No# " + invTag + string.Format("{0:00#}", billno), font, Brushes.Black, 0, 40);
                string printdate = DateTime.Now.ToString("dd/MM/yyyy hh:mm tt");
                stringSize = g.MeasureString(printdate, font);
                g.DrawString(printdate, font, Brushes.Black, PageWidth - stringSize.Width - 30, 40);

                // Lines at y 65 and 100 frame the column header at 75; the first item row is drawn
                // at 110, just below the lower line.
                g.DrawLine(Pens.Black, 0, 65, 320, 65);
                //Table Header Start
                g.DrawString("# | Item                            | Qty | Rate |Total", fontbold, Brushes.Black, 0, 75);
                //Table Header End
                g.DrawLine(Pens.Black, 0, 100, 320, 100);

                //Table Data Start
                int recCount = 1;
                int pos = 90;
                int oldpos = pos;
                foreach (DataRow c in docs1.Rows)
                {
                    string itemName = c["ProductName"]?.ToString() ?? "";
                    string qty = c["Qty"]?.ToString() ?? "";
                    string rate = c["Rate"]?.ToString() ?? "";
                    string netamount = c["NetAmount"]?.ToString() ?? "";


                    g.DrawString(recCount.ToString(), font, Brushes.Black, 0, pos + (recCount * 20));
                    // Names are still cut at 15 characters here; the wider page only moves Qty,
                    // Rate and Total out to x 170, 200 and 240.
                    if (itemName.Length > 15)
                        g.DrawString(itemName.Substring(0, 15), font, Brushes.Black, 20, pos + (recCount * 20));
                    else
                        g.DrawString(itemName, font, Brushes.Black, 20, pos + (recCount * 20));

                    g.DrawString(qty, font, Brushes.Black, 170, pos + (recCount * 20));
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(rate)), font, Brushes.Black, 200, pos + (recCount * 20));
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(netamount)), font, Brushes.Black, 240, pos + (recCount * 20));

                    oldpos = pos + (recCount * 20);
                    recCount++;
                }
                //Table Data End

                //Footer Start
                var tottax = docs2.Rows[0]["GrossTax"]?.ToString() ?? "";
                var sgst = docs2.Rows[0]["netsgst"]?.ToString() ?? "";
                var cgst = docs2.Rows[0]["netcgst"]?.ToString() ?? "";
                var igst = docs2.Rows[0]["netigst"]?.ToString() ?? "";
                var cssper = docs2.Rows[0]["cess"]?.ToString() ?? "";
                var netamt = docs2.Rows[0]["NetAmount"]?.ToString() ?? "";
                var totalamt = Math.Round(Convert.ToDouble(netamt));
                var grossamt = Math.Round(Convert.ToDouble(docs2.Rows[0]["GrossAmount"]?.ToString() ?? ""));
                var inwords = docs2.Rows[0]["InWords"]?.ToString() ?? "";

                g.DrawLine(Pens.Black, 0, oldpos + 30, 320, oldpos + 30);
                oldpos = oldpos + 30;
                if (Convert.ToDouble(tottax) > 0)
                {
                    g.DrawString("Total", font, Brushes.Black, 90, oldpos);
                    g.DrawString(string.Format("{0:#.00}", grossamt) ?? "", font, Brushes.Black, 230, oldpos);

                    var hgt = 20;
                    var rate1 = docs2.Rows[0]["cessPer"]?.ToString() ?? "";
                    g.DrawString("Cess@" + rate1 + "%", font, Brushes.Black, 90, oldpos + hgt);
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(cssper)), font, Brushes.Black, 230, oldpos + hgt);

                    g.DrawString("SGST", font, Brushes.Black, 90, oldpos + hgt * 2);
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(sgst)), font, Brushes.Black, 230, oldpos + hgt * 2);

                    g.DrawString("CGST", font, Brushes.Black, 90, oldpos + hgt * 3);
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(cgst)), font, Brushes.Black, 230, oldpos + hgt * 3);

                    g.DrawString("IGST", font, Brushes.Black, 90, oldpos + hgt * 4);
                    g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(igst)), font, Brushes.Black, 230, oldpos + hgt * 4);

                    oldpos = oldpos + hgt * 4;
                }

                g.DrawString("Net Amount", fontbold, Brushes.Black, 90, oldpos + 20);
                // Formats with "#.00" instead of currency, so a total of 480 prints as "480.00".
                g.DrawString(string.Format("{0:#.00}", Convert.ToDouble(totalamt)), fontbold, Brushes.Black, 230, oldpos + 20);

                g.DrawLine(Pens.Black, 0, oldpos + 40, 320, oldpos + 40);

                font.Dispose();
                font = new System.Drawing.Font(FontFamily.GenericSansSerif, 7, FontStyle.Regular);
                g.DrawString("Rs:" + inwords + " Only", font, Brushes.Black, 0, oldpos + 45);
                // The user name and the terms share the line at oldpos + 55, user name on the left
                // and terms right-aligned.
                g.DrawString("@" + Main.gs_USERNAME, font, Brushes.Black, 0, oldpos + 55);

                if (!string.IsNullOrEmpty(TC))
                {
                    stringSize = g.MeasureString(TC, font);
                    g.DrawString(TC, font, Brushes.Black, PageWidth - stringSize.Width - 30, oldpos + 55);
                }

                font.Dispose();
                fontbold.Dispose();
                fonttitle.Dispose();
                e.HasMorePages = false;
            }
            catch (Exception exp)
            {
                Support.ShowError(exp);
            }
        }
        /// <summary>
        /// Renders the current invoice to a PDF through PrintReport and returns what Run returns,
        /// taken as the report path. Without a bill tag the result is "error"; on an exception it
        /// is "error", a newline and the message, so callers tell failure by that prefix.
        /// </summary>
        private string ToPDF()
        {
            try
            {
                if (txtBillno.Tag != null)
                {
                    var docs = this.SetUpReportData();
                    using (PrintReport n = new PrintReport())
                    {
                        List<rptParams> p = new List<rptParams>();
                        p.Add(new rptParams { paramName = "ColorScheme", paramValue = InvColorScheme });
                        p.Add(new rptParams { paramName = "InvHead", paramValue = InvTypeName });
                        p.Add(new rptParams { paramName = "TC", paramValue = TC });
                        p.Add(new rptParams { paramName = "InvCaption", paramValue = InvCaption });
                        p.Add(new rptParams { paramName = "CopyType", paramValue = "" });

                        n.Params = p;
                        string RDLfile = "";
                        // Defaults to an A4 page (8.27 by 11.69 inches) with quarter-inch margins
                        // and half an inch on the left.
                        PrintReport.deviceinfo _device = new PrintReport.deviceinfo { reportType = "PDF", Extension = ".pdf", MarginBottom = 0.25, MarginLeft = 0.5, MarginRight = 0.25, MarginTop = 0.25, OutputFormat = "EMF", PageHeight = 11.69, PageWidth = 8.27 };
                        // The Compact style swaps in a 3-inch-wide page with near-zero margins;
                        // both branches use the same InvRDL file.
                        if (InvStyle == "Compact")
                        {
                            RDLfile = InvRDL;
                            _device = new PrintReport.deviceinfo { reportType = "PDF", Extension = ".pdf", MarginBottom = 0.01, MarginLeft = 0.01, MarginRight = 0.01, MarginTop = 0.01, OutputFormat = "EMF", PageHeight = 11.69, PageWidth = 3 };
                        }
                        else
                        {
                            RDLfile = InvRDL;
                        }
                        // The output name joins the fiscal year, an underscore, invTag and the
                        // bill tag.
                        var reportPath = n.Run(docs, RDLfile, this.FiscalYear + "_" + invTag + txtBillno.Tag?.ToString(),  _device);
                        return reportPath;
                    }
                }
                return "error";
            }
            catch (Exception exp)
            {
                return "error " + Environment.NewLine + exp.Message;
            }
        }

        #endregion

        #region ""Print Invoice As Per InvoiceType, PrintStyle, PrintSize, No of Prints""

        /// <summary>
        /// Prints NoofPrints copies of the current invoice, each rendered by its own PrintReport
        /// with its copy label passed in the CopyType parameter; a count of zero prints nothing.
        /// Errors show a message box instead of propagating.
        /// </summary>
        public void Print()
        {
            try
            {
                if (txtBillno.Tag != null)
                {
                    var docs = this.SetUpReportData();
                    var strPrintText = new string[] { "Orginal", "Duplicate", "Triplicate", "Quadruplicate" };
                    // Copy labels come from strPrintText, which has four entries; a fifth copy and
                    // later ones are labelled as the fourth.
                    var loopTo = Convert.ToInt32(Main.Props.NoofPrints.ToString() ?? "");
                    for (int i = 0; i < loopTo; i++)
                    {
                        using (PrintReport n = new PrintReport())
                        {
                            string CopyType = strPrintText[Math.Min(i, strPrintText.Length - 1)];

                            List<rptParams> p = new List<rptParams>();
                            p.Add(new rptParams { paramName = "ColorScheme", paramValue = this.InvColorScheme });
                            p.Add(new rptParams { paramName = "InvHead", paramValue = InvTypeName });
                            p.Add(new rptParams { paramName = "TC", paramValue = TC });
                            p.Add(new rptParams { paramName = "InvCaption", paramValue = InvCaption });
                            p.Add(new rptParams { paramName = "CopyType", paramValue = CopyType });

                            n.Params = p;
                            string strRDLFile = "";
                            // Page width follows the report file: 3.125 inches for InvCompact.rdl,
                            // A4 width for any other.
                            PrintReport.deviceinfo _device = new PrintReport.deviceinfo { reportType = "Image", Extension = ".pdf", MarginBottom = 0, MarginLeft = 0.06, MarginRight = 0.06, MarginTop = 0, OutputFormat = "EMF", PageHeight = 11.69, PageWidth = (InvRDL == "InvCompact.rdl") ? 3.125 : 8.27 };

                            strRDLFile = InvRDL;
                            // Overrides the EMF output format set just above, so each copy is
                            // rendered as JPG.
                            _device.OutputFormat = "JPG";
                            // TargetPrinter is cleared before looking up the default printer, and
                            // every copy goes to the printer that GetDefaultPrinter returns.
                            PrintReport.TargetPrinter = null;
                            _device.PrinterName = PrintReport.GetDefaultPrinter();
                            // The job name starts with the copy number, so the second copy of bill
                            // tag 15 is named "2Tax Invoice-15".
                            n.Run(docs, strRDLFile, (i+1).ToString() + "Tax Invoice-" + txtBillno.Tag?.ToString(), CopyType, _device);
                        }

                    }
                }
                else
                {
                    MessageBox.Show("Invoice Not Seleted", "Invoice");
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error in creating invoice preview" + Environment.NewLine + exp.Message, "Invoice");
            }
        }

        #endregion

        #region "Invoice to KOT Print"

        /// <summary>
        /// Prints a kitchen ticket from caller-supplied tables without touching form state, which
        /// is why it can be static. Colour, head, terms and copy parameters are fixed placeholders;
        /// only the caption and RDL file vary.
        /// </summary>
        public static void _Print(string _InvRDL, string _InvCaption, IList<DataTable> rptdata)
        {
            try
            {
                // Any() checks that at least one table was passed, not that a table holds rows; an
                // empty list shows the "not selected" message instead.
                if (rptdata.Any())
                {
                    using (PrintReport n = new PrintReport())
                    {
                        List<rptParams> p = new List<rptParams>();
                        p.Add(new rptParams { paramName = "ColorScheme", paramValue = "LightGrey" });
                        p.Add(new rptParams { paramName = "InvHead", paramValue = "-" });
                        p.Add(new rptParams { paramName = "TC", paramValue = "-" });
                        p.Add(new rptParams { paramName = "InvCaption", paramValue = _InvCaption });
                        p.Add(new rptParams { paramName = "CopyType", paramValue = "-" });

                        n.Params = p;
                        // Only the output format and printer are set; the other device settings
                        // keep whatever PrintReport.deviceinfo defaults to.
                        PrintReport.deviceinfo _device = new PrintReport.deviceinfo {  OutputFormat = "JPG", PrinterName = PrintReport.GetDefaultPrinter() };
                        n.Run(rptdata,_InvRDL,  "KOT", "", _device);
                    }
                }
                else
                {
                    MessageBox.Show("Invoice Not Seleted", "Invoice");
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error in creating invoice preview" + Environment.NewLine + exp.Message, "Invoice");
            }
        }

        #endregion

        #region "GridEvents"

        /// <summary>
        /// Recomputes gross, tax and net totals from the remaining grid rows after a delete, then
        /// refreshes the round-off, the net label and, in cash mode, the cash received box.
        /// </summary>
        private void c1FlexGrid1_AfterDeleteRow(object sender, RowColEventArgs e)
        {
            try
            {
                double gross = 0d;
                double tax = 0d;
                double net = 0d;
                double roundoff;

                // With one fixed header row this visits data rows 1 through Count - 1.
                for (int row = 1; row <= (grd.Rows.Count - grd.Rows.Fixed); row++)
                {
                    gross +=  Convert.ToDouble(grd[row, "gamt"]);
                    tax +=  Convert.ToDouble(grd[row, "taxamt"]);
                    net +=  Convert.ToDouble(grd[row, "totAmt"]);
                }

                // An error anywhere in the loop skips all of these updates, so the boxes keep
                // their earlier totals.
                txtTotgross.Text = string.Format("{0:#.00}", gross);
                txtTotTax.Text = string.Format("{0:#.00}",tax);
                txtTotnetamt.Text = string.Format("{0:#.00}",net);

                // Round-off is the gap to the nearest whole amount: net 123.45 gives 123 - 123.45
                // = -0.45, and the label shows 123 in currency format.
                roundoff = Math.Round(net) - net;
                txtRoundoff.Text = System.Math.Round(roundoff, 2).ToString();  
                lblNetAmt.Text = string.Format("{0:c}",Math.Round(net));
                // In cash mode the cash received box is reset to the unrounded net, which in turn
                // fires txtcashrsvd_TextChanged and recomputes the balance.
                if (cmbPaymode.SelectedIndex  == (int)PayMode.Cash)
                    txtcashrsvd.Text = string.Format("{0:#.00}", net);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens the Party dialog and, if it returns OK, loads that client by the code it shows,
        /// limited to the current company, into the customer, address and location boxes.
        /// </summary>
        public void btnselect_Click_1(object sender, System.EventArgs e)
        {
            Party f = new Party(false);
            // Only a client saved in the Party dialog is taken: the one it saved, by its code.
            if (f.ShowDialog() != DialogResult.OK) return;
            int id = Convert.ToInt32(f.txtcode.Text);
            using (var cont = new IMSEntities())
            {
                var query = cont.ClientDetails.Where(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                // The projected Name joins party name and mobile with two spaces, and that
                // combined text becomes the customer box value.
                var c = query.Select(d => new
                {
                    d.ID,
                    Name = d.PARTY_NAME + "  " + d.MOB,
                    Email = d.EMAIL,
                    d.ADDR,
                    Location = d.LOCATION,
                    d.GSTNO
                }).ToList();
                if (c.Any())
                {
                    var res = c.FirstOrDefault();

                    // A GST number, when present, is appended to the address text with a " GST NO:
                    // " prefix.
                    var gstno = !string.IsNullOrEmpty(res.GSTNO) ? " GST NO: " + res.GSTNO : "";

                    txtCust.Text = Convert.ToString(res.Name);
                    txtCust.Tag = Convert.ToString(res.ID);
                    txtAddress.Text = res.ADDR + gstno;
                    txtclientlocation.Text = res.Location;
                    txtAddress.Tag = res.Email;
                    
                    // Clients with a GST number get a cess rate of 0; others get the configured
                    // cess, kept as a whole number by the (int) cast.
                    if(!string.IsNullOrEmpty(res.GSTNO))
                        txtcessper.Text="0";
                    else
                        txtcessper.Text = ((int)Main.Props.Cess).ToString() ?? "";
                    // canCloseNow is set only when a client was saved in the dialog.
                    canCloseNow = true;
                }
            }
        }
        #endregion

        #region "Form Events"

        /// <summary>
        /// Adapts the layout to POS mode or full mode: splitter position, action pane caption, the
        /// recent-invoices group and which columns show. It then stretches the item column to fill
        /// the grid's spare width.
        /// </summary>
        private void resizegrid()
        {
            grd.AutoSizeCols();
            //resize depending on Columns Width 
            int ContWidth = 0;
            if (POSMODE)
            {
                // POS mode fixes the splitter at 550 pixels; full mode leaves a 200-pixel right
                // panel however wide the window is.
                SplitMain.SplitterDistance = 550;
                ActionPane.Text = this.Text;
                grpRecent.Visible = true;
            }
            else 
            {
                SplitMain.SplitterDistance = this.ClientSize.Width - 200;
                ActionPane.Text ="";
                grpRecent.Visible = false;
            }
           

            // POS mode hides gross, HSN, tax amount and tax columns and shows the unit column;
            // full mode does the reverse.
            grd.Cols["gamt"].Visible = !POSMODE;
            grd.Cols["HSN"].Visible = !POSMODE;
            grd.Cols["taxamt"].Visible = !POSMODE;
            grd.Cols["unit"].Visible = POSMODE;
            grd.Cols["tax"].Visible = !POSMODE;
            grd.AutoSizeCol(grd.Cols["item"].Index);

                // ContWidth sums the display widths of visible columns only, as measured before
                // the item column is widened below.
                foreach (C1.Win.C1FlexGrid.Column col in grd.Cols)
                {
                    if (col.Visible)
                        ContWidth += col.WidthDisplay;
                }
                // Gives the item column all leftover width less 20 pixels: grid 800 wide with
                // columns totalling 600 adds 180; if columns already overflow, the item column
                // shrinks by the excess.
                grd.Cols["item"].Width = grd.Cols["item"].Width + (grd.Width - ContWidth - 20);

                // ExtendLastCol is on only when the visible columns, summed before widening, are
                // narrower than the left split panel.
                if (ContWidth < SplitMain.Panel1.Width)
                    grd.ExtendLastCol = true;
                else
                    grd.ExtendLastCol = false;
        }
        /// <summary>
        /// Re-lays out the grid on every resize, then centres the client panel and the account
        /// frame horizontally, both using the client panel's width.
        /// </summary>
        private void Invoice_Resize(object sender, System.EventArgs e)
        {
            resizegrid();
            pnlClient.Left = (this.Width - pnlClient.Width) / 2;
            fraccount.Left = (this.Width - pnlClient.Width) / 2;
        }

        #endregion

  
        /// <summary>
        /// Shows the balance as the net amount label minus cash received: net 500 and cash 450 give
        /// "50.00", and cash 550 gives "-50.00". Any failure leaves the balance box unchanged.
        /// </summary>
        private void txtcashrsvd_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                double b = Support.ToDouble(lblNetAmt.Text);
                double a = Support.ToDouble(txtcashrsvd.Text);
                txtbalance.Text = string.Format("{0:#.00}",(b - a));
            }
            catch (Exception)
            {
            }
        }
    }
}
