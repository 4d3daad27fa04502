using System;
using nortatra.Core.Class;
using nortatra.Data;

namespace nortatra.ims.Forms.POS
{
    /// <summary>
    /// The payment of a credit, card or UPI save: the cash or bank account paid into (from the
    /// invoice form's account list), the amount received and remarks. OK writes them back to the
    /// invoice form; Cancel stops the save.
    /// </summary>
    public partial class InvoicePOSpayDataPopUP : C1.Win.C1Ribbon.C1RibbonForm
    {
        readonly InvoicePOS parent;

        public InvoicePOSpayDataPopUP(InvoicePOS mparent, int accountIndex, string remarks)
        {
            InitializeComponent();
            parent = mparent;
            cboAccount.DisplayMember = "ACC_NAME";
            cboAccount.DataSource = parent.cborefac.DataSource;
            cboAccount.SelectedIndex = Math.Min(accountIndex, cboAccount.Items.Count - 1);
            // On credit the amount received is typed in; card and UPI are paid in full.
            txtAmount.Text = parent.cmbPaymode.SelectedIndex == (int)PayMode.Credit ? "0" : nortatra.Core.Class.Support.ToDouble(parent.lblNetAmt.Text).ToString("0.00");
            txtRemarks.Text = remarks;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            parent.cborefac.SelectedIndex = cboAccount.SelectedIndex;
            // Cash type for an account of the cash-in-hand group, bank type otherwise.
            parent.cboPType.SelectedIndex = (cboAccount.SelectedItem as fa_coa)?.Parent_code == Main.gs_cmbCash ? 0 : 1;
            parent.txtcashrsvd.Text = txtAmount.Text;
            parent.txtpayRemarks.Text = txtRemarks.Text;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            parent.CancelSave = true;
        }
    }
}
