/*
 * These handlers keep the point-of-sale invoice totals in step with the item grid and the
 * discount, cess and round-off boxes. They also drive sharing, printing, saving settings and small
 * panel toggles. A discount percentage is turned into a discount amount, and changing that amount
 * recomputes the payable label. Changing the cess percentage reruns changeCess, which re-sums the
 * grid and rewrites the net total. Most handlers swallow exceptions, so bad input stops an update
 * partway through without any message.
 */
using nortatra.Core;
using nortatra.Data;
using C1.Win.C1FlexGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1.Win.C1Ribbon.C1RibbonForm
    {

        private void txtdisc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double amt = Core.Class.Support.ToDouble(txtTotnetamt.Text);
                double disc = Core.Class.Support.ToDouble(txtdisc.Text);
                // For example, a net of 500 less a discount of 50 plus a round-off of 0.40 shows
                // 450.40 in currency format, as the cess recalculation shows it.
                lblNetAmt.Text = string.Format(("{0:c}"), amt - disc + Core.Class.Support.ToDouble(txtRoundoff.Text));
                // Calls the cash-received handler by hand, because the next step changes that box
                // only for cash sales; for other pay modes this call is its only refresh.
                txtcashrsvd_TextChanged(sender, new EventArgs());
                // For a cash sale, cash received is net less discount without the round-off.
                // Continuing the example above, the box shows 450.00 while the label shows 450.40.
                if (cmbPaymode.SelectedIndex == (int)Core.Class.PayMode.Cash)
                    txtcashrsvd.Text = String.Format("{0:#.00}", amt - disc);
            }
            catch (Exception ex)
            { }

        }

        private void txtdiscper_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double amt = Core.Class.Support.ToDouble(txtTotnetamt.Text);
                double discper = Core.Class.Support.ToDouble(txtdiscper.Text);
                // Writing the amount raises the discount box's TextChanged event, so a percentage
                // edit also refreshes the payable label when txtdisc_TextChanged handles it. For
                // example, 500 at 10 percent gives 50; the value is not formatted, so fractions
                // can show long decimals.
                txtdisc.Text = (amt * discper / 100).ToString();

            }
            catch (Exception ex)
            { }
        }

        private void txtcessper_TextChanged(object sender, EventArgs e)
        {
            changeCess();
        }

        /// <summary>
        /// Rebuilds cess, net total, payable label and cash received from the grid rows plus the
        /// tax, discount and round-off boxes.
        /// </summary>
        private void changeCess()
        {
            try
            {



                double amt = 0;
                double taxbl = 0;
                // With one fixed header row, this visits rows 1 to Count-1, which is every data
                // row; for example, Count 5 visits rows 1 to 4.
                for (int row = 1; row <= grd.Rows.Count - grd.Rows.Fixed; row++)
                {
                    // Only rows that carry tax add their gross amount to the cess base, while
                    // every row adds to the overall gross.
                    if (Convert.ToDouble(grd[row, "taxamt"]) > 0)
                        taxbl += Convert.ToDouble(grd[row, "gamt"]);
                    amt += Convert.ToDouble(grd[row, "gamt"]);

                }
                double taxamt = Core.Class.Support.ToDouble(txtTotTax.Text);
                double cessper = Core.Class.Support.ToDouble(txtcessper.Text);
                // For example, a taxable base of 1000 at a cess of 1 percent gives a cess of 10.
                double cessamt = (taxbl * cessper) / 100;
                txtcessamt.Text = cessamt.ToString();

                // For example, a gross of 1200 plus tax of 180 plus cess of 10 gives a net of 1390
                // before discount and round-off.
                double amt1 = (amt + taxamt + cessamt);
                double disc = Core.Class.Support.ToDouble(txtdisc.Text);
                // The "#.00" format drops a leading zero, so a net of 0 shows as ".00".
                txtTotnetamt.Text = String.Format("{0:#.00}", amt1);
                double roundoff = Core.Class.Support.ToDouble(txtRoundoff.Text);
                lblNetAmt.Text = String.Format("{0:c}", (amt1 - disc) + roundoff);
                if (cmbPaymode.SelectedIndex == (int)Core.Class.PayMode.Cash)
                    txtcashrsvd.Text = String.Format("{0:#.00}", amt1 - disc);

            }
            catch (Exception ex)
            { }
        }


        private void btnShare_Click_1(object sender, EventArgs e)
        {

            // A null Tag on the bill number means no invoice is selected, so sharing is refused.
            if (txtBillno.Tag != null)
            {

                // ToPDF's result is checked for the text "error"; otherwise it is passed to the
                // share form through the subject's Tag.
                var p = ToPDF();
                if (!p.Contains("error"))
                {
                    var frmmail = new nortatra.Core.Forms.Share();
                    frmmail.txtTo.Text = txtAddress.Tag == null ? "" : txtAddress.Tag.ToString();
                    frmmail.txtSubject.Text = "Invoice";
                    frmmail.txtSubject.Tag = p;
                    var msg = "";
                    using (var db = new Data.IMSEntities())
                    {
                        // Uses the first company row for the sender details in the mail body.
                        var cmp = db.Companies.Select(a => a).FirstOrDefault();
                        msg = nortatra.ims.Properties.Resources.InvMailFormat;

                        // The mail template's placeholders 0 to 5 receive, in order: customer,
                        // tagged bill number, payable label, company name, address, and mobile
                        // with email.
                        msg = String.Format(msg, txtCust.Text, invTag + txtBillno.Text, lblNetAmt.Text, cmp.Name, cmp.Address, cmp.Mobile + ", " + cmp.Email);
                    }


                    frmmail.txtBody.Text = msg;
                    frmmail.VisualStyle = this.VisualStyle;
                    frmmail.Show(this);
                }
                else
                {
                    MessageBox.Show("Error in creating attachment", "Invoice");
                }
            }
            else
            {
                MessageBox.Show("Invoice Not Seleted", "Invoice");

            }

        }



        #region "Event functions"


        private void Invoice_FormClosing(object sender, FormClosingEventArgs e)
        {


        }
        private void saveCurrent()
        {
            try
            {
                // Writes to settings.ini in the current directory under a key per invoice type, so
                // each type keeps its own reference account index. Each write has its own try
                // block, so a failure here does not stop the pay mode write.
                IniFileManager.IniWriteValue(Environment.CurrentDirectory + "\\settings.ini", "Defaults", "ref_" + InvTypeName, cborefac.SelectedIndex.ToString() ?? "");
            }
            catch (Exception ex)
            { }

            try
            {
                IniFileManager.IniWriteValue(Environment.CurrentDirectory + "\\settings.ini", "Defaults", "InvTyp_payMode_" + InvTypeName, cmbPaymode.SelectedIndex + "");



            }
            catch (Exception ex)
            { }

        }
        private void grd_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Row 0 is the header; on every draw, each other row gets its row number written into
            // column 0.
            if ((e.Row > 0) )
            {


                grd[e.Row, 0] = e.Row + "";


            }

        }
        private void btnTC_Click(object sender, EventArgs e)
        {
            QtnTC tc = new QtnTC(TC, this.VisualStyle);
            tc.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                tc.ShowDialog();
                // The terms text is taken back only when the dialog returns without throwing.
                TC = tc.QtnText;
            }
            catch (Exception ex)
            {
            }
        }

        private void btnTerms_Click_1(object sender, EventArgs e)
        {

        }

        private void Invoice_Activated(object sender, EventArgs e)
        {
            // While no invoice is loaded, each activation refreshes the bill number from nextID.
            if (txtBillno.Tag == null)
                txtBillno.Text = nextID().ToString();
            grd.Focus();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            btnselect_Click(sender, e);
        }
        private void label24_Click(object sender, EventArgs e)
        {
            pnlClient.Visible = false;
        }

        private void btnActPrintPreview_Click(object sender, EventArgs e)
        {
            PrintPreview();
        }

        private void btnActPrint_Click(object sender, EventArgs e)
        {
            // The "Compact" invoice style prints through the thermal path; every other style uses
            // the normal print.
            if (InvStyle == "Compact")
                printThermal();
            else
                Print();
        }

        private void tile1_Click(object sender, EventArgs e)
        {
            // Starts an edit in the item column of the grid's last row.
            int newrow = ( grd.Rows.Count - 1);
            this.grd_StartEdit(sender, new RowColEventArgs(newrow, grd.Cols["item"].Index));
        }

        private void label12_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                // Sending a non-client left-button-down with hit test 2, the caption, lets the
                // user drag the account panel by this label.
                SendMessage(fraccount.Handle, WM_NCLBUTTONDOWN, 2, 0);
            }
        }

        private void label10_Click(object sender, EventArgs e)
        {
            fraccount.Visible = false;
        }

        private void tileDetails_Click(object sender, EventArgs e)
        {
            fraccount.Visible = true;

        }

        private void cmbPaymode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the two pay mode tiles matching the combo box, so a tile click and a combo
            // change agree.
            tileCash.Checked = (cmbPaymode.SelectedIndex == (int)Core.Class.PayMode.Cash);
            tileCredit.Checked = (cmbPaymode.SelectedIndex == (int)Core.Class.PayMode.Credit);
        }

        private void tileCash_Click(object sender, EventArgs e)
        {
            cmbPaymode.SelectedIndex = (int)Core.Class.PayMode.Cash;
        }

        private void tileCredit_Click(object sender, EventArgs e)
        {
            cmbPaymode.SelectedIndex = (int)Core.Class.PayMode.Credit;
        }

        private void tile_Paint(object sender, PaintEventArgs e)
        {
            // Repeats the tile sync on paint, so the tiles stay right even when the combo changes
            // without raising its event.
            tileCash.Checked = (cmbPaymode.SelectedIndex == (int)Core.Class.PayMode.Cash);
            tileCredit.Checked = (cmbPaymode.SelectedIndex == (int)Core.Class.PayMode.Credit);
        }

        private void grd_RowColChange(object sender, EventArgs e)
        {
            try
            {
                // The owner is late-bound, so an owner without rbnLblStat throws at run time, and
                // the catch below swallows it.
                dynamic mf=   this.Owner;
                string s1 = "| {0} | Rate - {1} | Unit - {2}  | GST - {2} | Taxable - {3}";
                var code = grd[grd.Row, grd.Cols["code"].Index].ToString(); ;
                if (!String.IsNullOrEmpty(code))
                {
                    s1 = "";
                    // Builds the status text from the hidden columns, skipping srate, as
                    // header-dash-value pairs. Formatted columns appear only when they are
                    // double-typed and the cell is not null.
                    foreach (Column item in grd.Cols)
                    {
                        if (!item.Visible)
                        {
                            if (grd.Cols["srate"].Index != item.Index)
                                if (String.IsNullOrEmpty(item.Format))
                                    s1 += " | " + grd[0, item.Index] + "-" + grd[grd.Row, item.Index];
                                else
                                    if (item.DataType == typeof(double))
                                    if (grd[grd.Row, item.Index] != null)
                                        s1 += " | " + grd[0, item.Index] + "-" + ((double)grd[grd.Row, item.Index]).ToString(item.Format);
                        }
                    }
                    mf.rbnLblStat.Text = s1;
                }
                else
                {

                }
            }
            catch (Exception ex)
            { }
        }

        private void grd_Click(object sender, EventArgs e)
        {

        }
        private void txtCust_TextChanged(object sender, EventArgs e)
        {
            // The title is cleared when the customer is blank, and is otherwise the invoice type
            // name followed by the customer.
            this.Text = txtCust.Text == "" ? "" : InvTypeName + " - " + txtCust.Text;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components only on explicit disposal, then lets the base
            // form finish.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#endregion
