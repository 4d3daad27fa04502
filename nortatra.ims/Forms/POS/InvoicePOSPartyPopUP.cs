using System;

namespace nortatra.ims.Forms.POS
{
    /// <summary>
    /// Asks for the customer before a save: find one in the client list or add one, through the
    /// invoice form's own buttons; Skip saves without a customer, Cancel stops the save.
    /// </summary>
    public partial class InvoicePOSPartyPopUP : C1.Win.C1Ribbon.C1RibbonForm
    {
        readonly InvoicePOS parent;

        public InvoicePOSPartyPopUP(InvoicePOS mparent)
        {
            InitializeComponent();
            parent = mparent;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            parent.canCloseNow = false;
            parent.btnselect_Click(sender, e);
            if (parent.canCloseNow) Close();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            parent.canCloseNow = false;
            parent.btnselect_Click_1(sender, e);
            if (parent.canCloseNow) Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            parent.CancelSave = true;
        }
    }
}
