/*
 * Runs the save sequence for a point-of-sale invoice through a chain of modal dialogs before
 * calling SaveEntry. A licence flag first limits saving by bill number. Purchase invoices then
 * collect supplier reference details. A pay-mode dialog picks the payment mode, which decides
 * which chart-of-accounts rows fill the reference account combo. Party, description and
 * payment-detail prompts follow, and the CancelSave field is reset at the start and checked after
 * each stage so the sequence can stop before SaveEntry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using nortatra.Data;
using nortatra.Core.Class;
using Support = nortatra.Core.Class.Support;
using nortatra.Core.Enum;
using C1.Win.C1Ribbon;
using nortatra.ims.Forms.POS;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1RibbonForm
    {
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Reset here so that a cancel from an earlier attempt does not block this one.
            CancelSave = false;
            if (!Main.gs_Licence_Status)
            {
                // The bill number must parse as an integer; for example, bill 6 stops here while
                // bill 5 continues.
                if (Convert.ToInt32(txtBillno.Text) > 5)
                {
                    MessageBox.Show("Unregistered version only allow 5 invoices. Contact vendor for a valid licence", "Licence", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (QtyBehavior == (int)QtyBehaviorType.Purchase)
            {
                using (InvoicePOSOtherInfo f = new InvoicePOSOtherInfo(this))
                {
                    // The fields prefill the dialog and are written back after it closes, so
                    // details typed in an earlier attempt reappear whatever the dialog returns.
                    f.txtpurInvoNo.Text = purInvNo;
                    f.txtPONo.Text = purPONo;
                    f.dtpDate.Value = purDelDate;
                    f.txtOtherInfo.Text = purOtherNotes;
                    f.ShowDialog();
                    purInvNo = f.txtpurInvoNo.Text;
                    purPONo = f.txtPONo.Text;
                    purDelDate = f.dtpDate.Value;
                    purOtherNotes = f.txtOtherInfo.Text;
                }
            }
            // The combo's current index is passed in as the starting choice, and the chosen mode
            // is read back before the dialog is disposed.
            InvoicePOSPaymodePopUP _frmPayMode = new InvoicePOSPaymodePopUP(cmbPaymode.SelectedIndex, this);
            _frmPayMode.ShowDialog();

            int paymode = _frmPayMode.paymode;
            _frmPayMode.Dispose();
            using (IMSEntities _db = new IMSEntities())
            {
                if (paymode == (int)PayMode.Cash)
                {
                    List<fa_coa> _cashCust = _db.fa_coa.Where(m => m.Parent_code == Main.gs_cmbCash).ToList();
                    cborefac.DataSource = _cashCust;
                    cboPType.SelectedIndex = 0;
                }
                else if (paymode == (int)PayMode.UPI)
                {
                    List<fa_coa> _bankCust = _db.fa_coa.Where(m => m.Parent_code == Main.gs_cmbBank).ToList();
                    cborefac.DataSource = _bankCust;
                    cboPType.SelectedIndex = 0;
                }
                else if (paymode == (int)PayMode.Credit)
                {
                    // Credit lists both bank and cash accounts and leaves cboPType unchanged.
                    List<fa_coa> _fa_coa = _db.fa_coa.Where(m => m.Parent_code == Main.gs_cmbBank || m.Parent_code == Main.gs_cmbCash).ToList();
                    cborefac.DataSource = _fa_coa;

                }
                else
                {
                    // Any other mode sets type index 1 and lists bank accounts only.
                    cboPType.SelectedIndex = 1;
                    List<fa_coa> _fa_coa = _db.fa_coa.Where(m => m.Parent_code == Main.gs_cmbBank).ToList();
                    cborefac.DataSource = _fa_coa;

                }
                cborefac.ValueMember = "acc_code";
                cborefac.DisplayMember = "acc_name";

            }
            if (CancelSave == true)
            {
                return;
            }

            // A negative mode clears the combo's selection and skips the party and description
            // prompts.
            cmbPaymode.SelectedIndex = paymode;
            if (paymode >= 0)
            {
                // The party dialog opens only when txtCust carries no Tag, or one whose text is
                // empty.
                if (string.IsNullOrEmpty(txtCust.Tag?.ToString() ?? ""))
                {
                    InvoicePOSPartyPopUP _frmParty = new InvoicePOSPartyPopUP(this);
                    _frmParty.ShowDialog();
                    _frmParty.Dispose();
                }

                string inpVal = txtveh.Text;

                // InputBox edits inpVal by reference, and the result is stored in txtveh.
                Support.InputBox("Description", "Add additional details if any", false, false, null, ref inpVal);
                txtveh.Text = inpVal;
            }

            if (CancelSave == true)
            {
                return;
            }

            // Mode index 0 skips the payment-details dialog; index 1 and above show it with the
            // selected account and remarks.
            if (paymode >= 1)
            {
                double cess = Convert.ToDouble(txtcessper.Text);
                InvoicePOSpayDataPopUP _frmpayData = new InvoicePOSpayDataPopUP(this, cborefac.SelectedIndex, txtpayRemarks.Text);
                _frmpayData.ShowDialog();
                _frmpayData.Dispose();
            }

            if (CancelSave == true)
            {
                return;
            }

            SaveEntry();
        }


    }
}
